// stubs/Android: a plain stand-in of the AndroidX bindings (see Host.cs), only the members RenvoNor calls.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        internal View RootView;
        internal int ContainerId;
        internal bool MenuVisible = true;

        public FragmentActivity Activity { get; internal set; }
        public bool RetainInstance { get; set; }
        public bool HasOptionsMenu { get; set; }

        // Visible while its view is in its activity and that activity is on top.
        public bool IsVisible => RootView != null && Activity != null && Host.Top == Activity;

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public void SetMenuVisibility(bool menuVisible) => MenuVisible = menuVisible;
        public void StartActivityForResult(Intent intent, int requestCode) => Host.StartActivity(intent, this, requestCode);
    }

    public class FragmentActivity : Activity
    {
        public FragmentManager SupportFragmentManager { get; }

        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }
    }

    public class FragmentManager
    {
        internal readonly List<Fragment> Fragments = new();
        readonly FragmentActivity activity;

        internal FragmentManager(FragmentActivity activity) { this.activity = activity; }

        public FragmentTransaction BeginTransaction() => new(this);

        // A committed fragment's view goes into its container, in place of what was there.
        internal void Replace(int containerId, Fragment fragment)
        {
            var container = activity.FindViewById<ViewGroup>(containerId);
            Fragments.RemoveAll(f => f.ContainerId == containerId);
            container.Children.Clear();
            fragment.Activity = activity;
            fragment.ContainerId = containerId;
            Fragments.Add(fragment);
            fragment.RootView = fragment.OnCreateView(activity.LayoutInflater, container, null);
            if (fragment.RootView != null)
                container.AddView(fragment.RootView);
        }
    }

    public class FragmentTransaction
    {
        readonly FragmentManager manager;
        readonly List<Action> steps = new();

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            steps.Add(() => manager.Replace(containerViewId, fragment));
            return this;
        }

        /// <summary>
        /// Returns 0, unlike AndroidX, which returns a negative number for a transaction not added
        /// to the back stack.
        /// </summary>
        public int Commit()
        {
            foreach (var step in steps)
                Host.Post(step);
            return 0;
        }
    }
}

namespace AndroidX.AppCompat.App
{
    using DrawerLayout = AndroidX.DrawerLayout.Widget.DrawerLayout;

    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity { }

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// The arguments are ignored and the callbacks below do nothing, whereas the AndroidX
        /// toggle uses them to drive the action bar's drawer icon and descriptions.
        /// </summary>
        public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes) { }

        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    // Its first child is the content, its second the drawer's panel.
    public class DrawerLayout : ViewGroup
    {
        public interface IDrawerListener
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }

        readonly List<IDrawerListener> listeners = new();
        internal bool Open;

        public void AddDrawerListener(IDrawerListener listener) => listeners.Add(listener);

        internal void Toggle()
        {
            Open = !Open;
            // Only opened or closed is reported, and at once; the AndroidX DrawerLayout also
            // reports slide offsets and state changes while the drawer moves.
            foreach (var listener in listeners)
                if (Open)
                    listener.OnDrawerOpened(Children[1]);
                else
                    listener.OnDrawerClosed(Children[1]);
        }
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public bool Refreshing { get; set; }
        public event EventHandler Refresh;

        // The pull gesture: the spinner shows and the listener is told.
        internal void Pull()
        {
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}
