/*
 * Drawer toggle that re-exposes the four drawer callbacks as C# events. Each event is raised with
 * an ActionBarDrawerEventArgs before the base toggle handles the callback. Subscribers receive the
 * drawer view, the slide offset or the new state, while the base class still keeps the toggle
 * indicator in step with the drawer.
 */
using Android.App;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;

namespace RenvoNor
{
	public class MyActionBarDrawerToggle : ActionBarDrawerToggle
    {

		public MyActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes): base(activity, drawerLayout, openDrawerContentDescRes, closeDrawerContentDescRes)
		{
		}
        public event ActionBarDrawerChangedEventHandler DrawerClosed;
		public event ActionBarDrawerChangedEventHandler DrawerOpened;
		public event ActionBarDrawerChangedEventHandler DrawerSlide;
		public event ActionBarDrawerChangedEventHandler DrawerStateChanged;

        public override void OnDrawerClosed(View drawerView)
        {
	        // The null check skips raising the event when there are no subscribers.
	        if (this.DrawerClosed != null)
				this.DrawerClosed(this, new ActionBarDrawerEventArgs() { DrawerView = drawerView });
			base.OnDrawerClosed(drawerView);
		}

		public override void OnDrawerOpened(View drawerView)
		{
	        if (this.DrawerOpened != null)
				this.DrawerOpened(this, new ActionBarDrawerEventArgs() { DrawerView = drawerView });
			base.OnDrawerOpened(drawerView);
		}

		public override void OnDrawerSlide(View drawerView, float slideOffset)
		{
	        if (this.DrawerSlide != null)
				this.DrawerSlide(this, new ActionBarDrawerEventArgs() { DrawerView = drawerView, SlideOffset = slideOffset });
			base.OnDrawerSlide(drawerView, slideOffset);
		}

		public override void OnDrawerStateChanged(int newState)
		{
	        // Only NewState is set here, because this callback has no drawer view.
	        if (this.DrawerStateChanged != null)
				this.DrawerStateChanged(this, new ActionBarDrawerEventArgs() { NewState = newState });
			base.OnDrawerStateChanged(newState);
		}
	}
}
