/*
 * Fragment that shows one RSS feed as a sectioned grid, with one section per category held by
 * LoadNews, plus pull-to-refresh and an update menu action. Data flows from LoadNews, which
 * downloads the feed to a file and parses it into Items, through CreateAdapter into the grid.
 * Every reload goes through the nested SignInAsyncTask, which either downloads or only re-parses
 * off the UI thread and then rebuilds the adapter. Tapping an item opens BrowserInet_View for a
 * result and records the link, and the grid is redrawn when that screen returns.
 */
using System;

using Android.OS;
using Android.Views;
using Android.Util;
using Android.Widget;
using Android.Content;

using AndroidX.Fragment.App;
using AndroidX.SwipeRefreshLayout.Widget;

namespace RenvoNor
{
    public class JournalVBView : Fragment
    {
        LoadNews loadnews;

        GridView grid;
        SeparatedListAdapter adapter;
        private SwipeRefreshLayout refresher;

        /// <summary>
        /// Position of the last item opened, or -1 if none has been opened yet. It is written only
        /// in GridOnItemClick.
        /// </summary>
        int lastSelPosition;

        public JournalVBView()
        {
            // RetainInstance keeps this fragment object, including loadnews and adapter, across
            // configuration changes such as rotation.
            RetainInstance = true;

            lastSelPosition = -1;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Becomes the bOnlyRefresh flag of the posted task: when true, that task only
            // re-parses and does not download.
            bool bSetRss = false;

            HasOptionsMenu = true;

            base.OnCreateView(inflater, container, savedInstanceState);
            View v = inflater.Inflate(Resource.Layout.journalvb_view_layout, null);

            try
            {
                refresher = v.FindViewById<SwipeRefreshLayout>(Resource.Id.journalvb_view_layout);
                refresher.Refresh += HandleRefresh;

                grid = v.FindViewById<GridView>(Resource.Id.gridView);
                grid.ScrollBarStyle = ScrollbarStyles.InsideOverlay;

                loadnews = new LoadNews(Activity);

                // Loads the stored feed file first, so the grid has data before any download
                // finishes.
                bSetRss = loadnews.SetRssDataNews(Resource.String.JournalVBUrl, Resource.String.JournalVBFile);
                adapter = CreateAdapter();

                grid.Adapter = adapter;
                grid.ItemClick += GridOnItemClick;

                // Posted to the refresher so it runs after the layout is attached and the spinner
                // can show. A changed saved ScreenOrientation value forces a parse-only run and
                // stores the new value.
                Action action = delegate
                {
                    if (ServiceRenvoNor.GetParamInt("ScreenOrientation", -1) != Android.Resource.Attribute.ScreenOrientation)
                    {
                        bSetRss = true;

                        ServiceRenvoNor.SaveParamInt("ScreenOrientation", Android.Resource.Attribute.ScreenOrientation);
                    }

                    new SignInAsyncTask(this, bSetRss).Execute();
                };

                refresher.Post(action);

                // Starts another task immediately with bOnlyRefresh false, so each creation also
                // attempts a download.
                StartUpdate(false);
            }
            catch (Exception e)
            {
                Log.Debug("SrvRenvoNor", "!!!ERROR-------JournalVBView.OnCreateView" + e.Message);
            }

            return v;
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
	        base.OnActivityResult(requestCode, resultCode, data);

            Log.Debug("SrvRenvoNor", "nnnnnnnnnnnnnnnnnnnnnnnnnnn onActivityResult nnnnnnnnnnnnnnnnnnnnnnnnnn");

            try
            {
                // grid stays null if OnCreateView failed before assigning it.
                if (grid != null)
                    grid.InvalidateViews();
            }
            catch (Exception e)
            {
                Log.Debug("SrvRenvoNor", "!!!ERROR-----------------------onActivityResult-------------------------" + e.Message);
            }
        }

        public void StartUpdate(bool bOnlyRefresh)
        {
            new SignInAsyncTask(this, bOnlyRefresh).Execute();
        }

        class SignInAsyncTask : AsyncTask
        {
            JournalVBView _context;

            bool bDownLoadRss = false;
            /// <summary>
            /// True means skip the download and only re-parse the stored file.
            /// </summary>
            bool bOnlyRefresh = false;

            public SignInAsyncTask(JournalVBView context, bool bOnlyRefresh_)
            {
                _context = context;
                bOnlyRefresh = bOnlyRefresh_;
            }

            protected override void OnPreExecute()
            {
                base.OnPreExecute();
                try
                {
                    _context.refresher.Refreshing = true;
                    _context.SetMenuVisibility(false);
                }
                catch { }
            }

            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                try
                {
                    // A full update downloads the feed file first. A refresh-only run counts as
                    // successful, so it never shows the no-connection popup.
                    if (!bOnlyRefresh)
                        bDownLoadRss = _context.loadnews.DownLoadRssXml(Resource.String.JournalVBUrl, Resource.String.JournalVBFile);
                    else
                        bDownLoadRss = true;
                    // Parses in both cases, replacing loadnews.Items, which OnPostExecute reads
                    // through CreateAdapter.
                    _context.loadnews.SetRssDataNews(Resource.String.JournalVBUrl, Resource.String.JournalVBFile);
                }
                catch { }

                return null;
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                base.OnPostExecute(result);
                try
                {
                    // If the fragment is not visible, the adapter, spinner and menu are left
                    // unchanged.
                    if (!_context.IsVisible)
                        return;

                    // Disposes the previous adapter before a new one is built from the updated
                    // loadnews.Items.
                    _context.grid.Adapter.Dispose();

                    _context.adapter = _context.CreateAdapter();
                    _context.grid.Adapter = _context.adapter;

                    _context.grid.InvalidateViews();
                    _context.refresher.Refreshing = false;

                    _context.SetMenuVisibility(true);

                    // A failed download shows a dialog at the bottom of the screen whose Try
                    // button starts a full update again and closes the dialog.
                    if (!bDownLoadRss)
                    {
                        Android.App.Dialog dialog = new Android.App.Dialog(_context.Activity);

                        dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                        dialog.SetContentView(Resource.Layout.no_net_connection_popup);

                        dialog.Window.SetGravity(GravityFlags.Bottom);

                        dialog.FindViewById<Button>(Resource.Id.btn_try).Click += (object e, EventArgs i) =>
                        {
                            new SignInAsyncTask(_context, false).Execute();

                            dialog.Cancel();
                        };

                        dialog.Show();
                    }
                    else if (!bOnlyRefresh)
                    {
                        // Only after a successful real download is the service started, with the
                        // feed's URL resource id as its rss extra.
                        Intent i = new Intent(_context.Activity, typeof(ServiceRenvoNor));
                        i.PutExtra("rss", Resource.String.JournalVBUrl);
                        _context.Activity.StartService(i);
                    }
                }
                catch { }
            }
        }

        async void HandleRefresh(object sender, EventArgs e)
        {
            new SignInAsyncTask(this, false).Execute();
        }

        private void GridOnItemClick(object sender, AdapterView.ItemClickEventArgs args)
        {
            try
            {
                RssData rssdata = new RssData();
                // Fills rssdata for the tapped position. When it returns false, nothing is opened
                // or recorded.
                if (loadnews.GetItemFromPosition(args.Position, ref rssdata))
                {
                    lastSelPosition = args.Position;

                    Intent intent = BrowserInet_View.NewInstance(Activity, args.Position, rssdata.Title, rssdata.Link, Resource.String.JournalVBFile);

                    // Uses request code 0. OnActivityResult invalidates the grid when the browser
                    // screen returns.
                    StartActivityForResult(intent, 0);

                    LoadNews.ItemStartRead(Resource.String.JournalVBFile, rssdata.Link);
                }
            }
            catch  { }
        }

        private SeparatedListAdapter CreateAdapter()
        {
            SeparatedListAdapter adapter = new SeparatedListAdapter(Activity);

            try
            {
                // Adds one section per category, titled by the category and backed by a
                // NewsAdapter over its items. If an exception occurs, the sections added so far
                // are kept.
                for (int i = 0; i < loadnews.Items.Count; i++)
                {
                    adapter.AddSection(loadnews.Items[i].Title, new NewsAdapter(Activity, loadnews.Items[i].Items, Resource.String.JournalVBFile));
                }
            }
            catch { }

            return adapter;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
	        // The update action triggers a full download. Every item, whether handled here or
	        // passed to the base, reports true.
	        if (item.ItemId == Resource.Id.action_update)
	        {
                new SignInAsyncTask(this, false).Execute();
            }
            else
    	        base.OnOptionsItemSelected(item);

            return true;
        }
    }
}
