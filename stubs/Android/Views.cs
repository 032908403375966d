// stubs/Android: a plain stand-in of Android.Views, Android.Widget and Android.Webkit (see Host.cs),
// only the members RenvoNor calls. Views are plain objects; the device draws them as text.
using Android.Graphics;
using Android.Runtime;

namespace Android.Views
{
    public enum ScrollbarStyles { InsideOverlay = 0 }

    public enum WindowFeatures { NoTitle = 1 }

    [Flags]
    public enum GravityFlags { Bottom = 80 }

    public class View : Java.Lang.Object
    {
        public int Id { get; set; }
        public ScrollbarStyles ScrollBarStyle { get; set; }

        public bool Post(Action action)
        {
            Host.Post(action);
            return true;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new();

        public void AddView(View child) => Children.Add(child);

        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    // Makes the view tree of Resources/layout/NAME.xml, NAME being the Resource.Layout constant's.
    public class LayoutInflater
    {
        /// <summary>
        /// root is ignored, whereas Android attaches the inflated view to a non-null root.
        /// </summary>
        public View Inflate(int resource, ViewGroup root) => Host.Inflate(Host.Xml("layout", Host.Name("Layout", resource)));
    }

    public interface IMenu { }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    class Menu : IMenu
    {
        internal readonly List<MenuItem> Items = new();
    }

    class MenuItem : IMenuItem
    {
        public int ItemId { get; init; }
        internal string Title;
    }

    public class MenuInflater
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in Host.Xml("menu", Host.Name("Menu", menuRes)).Elements("item"))
                ((Menu)menu).Items.Add(new MenuItem { ItemId = Host.IdOf(item), Title = Host.Text((string)item.Attribute(Host.AndroidNs + "title")) });
        }
    }

    public class Window
    {
        internal GravityFlags Gravity;

        public bool RequestFeature(WindowFeatures featureId) => true;
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class TextView : View
    {
        public string Text { get; set; }
        public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();

        public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();
    }

    public class Button : TextView
    {
        public event EventHandler Click;

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class FrameLayout : ViewGroup { }

    public class LinearLayout : ViewGroup { }

    public interface IListAdapter : IDisposable
    {
        int Count { get; }
        bool IsEnabled(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool IsEnabled(int position) => true;
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => null;
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            /// <summary>
            /// parent and view are dropped here, while Xamarin's event args also expose them as
            /// Parent and View.
            /// </summary>
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Position = position;
                Id = id;
            }

            public int Position { get; }
            public long Id { get; }
        }
    }

    // Its rows are the adapter's views, got afresh each time the device draws the screen.
    public class GridView : AdapterView
    {
        public IListAdapter Adapter { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public void InvalidateViews() { }

        // A tap on a row that is not enabled does nothing, as on Android.
        internal void Tap(int position)
        {
            // The view passed is a fresh one from the adapter, not the row shown on screen as on
            // Android.
            if (position >= 0 && position < Adapter.Count && Adapter.IsEnabled(position))
                ItemClick?.Invoke(this, new ItemClickEventArgs(this, Adapter.GetView(position, null, this), position, position));
        }
    }
}

namespace Android.Webkit
{
    public class WebView : Android.Views.View
    {
        internal string Page;

        /// <summary>
        /// Only the data string is kept and nothing is rendered; the base URL, MIME type, encoding
        /// and history URL are ignored.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Page = data;
    }
}
