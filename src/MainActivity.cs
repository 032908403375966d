/*
 * Launcher activity: it inflates the Main layout and ties a drawer toggle to the drawer, so the
 * title shows drawer_open while the drawer is open and the application name once it closes. It
 * also puts a JournalVBView fragment in content_frame. A connectivity-change receiver is
 * registered for the activity's life and removed in OnDestroy, and the options menu comes from the
 * refresh resource.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;

namespace RenvoNor
{
    [Activity(Label = "@string/ApplicationName", MainLauncher = true)]
    public class MainActivity : AppCompatActivity
    {
        MyActionBarDrawerToggle drawerToggle;
        NetworkStatusReceiver networkReceiver;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);

            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            drawerToggle = new MyActionBarDrawerToggle(this, drawer, Resource.Mipmap.ic_launcher, Resource.String.drawer_open, Resource.String.drawer_close);
            drawer.AddDrawerListener(drawerToggle);
            drawerToggle.DrawerOpened += (sender, e) => SetTitle(Resource.String.drawer_open);
            drawerToggle.DrawerClosed += (sender, e) => SetTitle(Resource.String.ApplicationName);

            // Replace first empties content_frame, so this is the only fragment there once the
            // commit runs.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, new JournalVBView()).Commit();

            networkReceiver = new NetworkStatusReceiver();
            RegisterReceiver(networkReceiver, new IntentFilter(ConnectivityManager.ConnectivityAction));
            // OnDestroy checks this flag because Android throws when asked to unregister a
            // receiver that is not registered.
            networkReceiver.isRegistered = true;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.refresh, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnDestroy()
        {
            if (networkReceiver.isRegistered)
            {
                UnregisterReceiver(networkReceiver);
                networkReceiver.isRegistered = false;
            }
            base.OnDestroy();
        }
    }
}
