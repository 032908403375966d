#pragma warning disable 1591

namespace RenvoNor {
	
	
	public partial class Resource {
		public class Style {
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
