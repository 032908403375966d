/*
 * Started service that downloads the RSS feeds on one background thread and stops itself when
 * done. Each feed is a pair of string resources, URL then file name. The class also holds static
 * helpers that read and write int settings in the private "RenvoNor" SharedPreferences of the
 * application context.
 */
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;

namespace RenvoNor
{
    [Service]
    public class ServiceRenvoNor : Service
    {
        static readonly int[,] feeds =
        {
            { Resource.String.NewsUrl, Resource.String.NewsFile },
            { Resource.String.SbornikUrl, Resource.String.SbornikFile },
            { Resource.String.JournalVBUrl, Resource.String.JournalVBFile },
            { Resource.String.JournalVJUrl, Resource.String.JournalVJFile }
        };

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        // Downloads the feeds off the main thread, all but the one whose URL id is the "rss" extra.
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // Android resource ids are never 0, so a start without the extra downloads every feed.
            int rss = intent.GetIntExtra("rss", 0);
            new Thread(() =>
            {
                for (int i = 0; i < feeds.GetLength(0); i++)
                    if (feeds[i, 0] != rss)
                        LoadNews.DownLoadRssXml(Resources.GetString(feeds[i, 0]), Resources.GetString(feeds[i, 1]));
                // Given a start id, the service stops only if no later start came in meanwhile.
                StopSelf(startId);
            }).Start();
            return StartCommandResult.NotSticky;
        }

        static ISharedPreferences Preferences()
        {
            return Application.Context.GetSharedPreferences("RenvoNor", FileCreationMode.Private);
        }

        public static int GetParamInt(string name, int defaultValue)
        {
            return Preferences().GetInt(name, defaultValue);
        }

        public static void SaveParamInt(string name, int value)
        {
            // Apply updates the in-memory values at once and writes them to disk in the
            // background.
            Preferences().Edit().PutInt(name, value).Apply();
        }
    }
}
