// stubs/Android: a plain stand-in of Android.App (see Host.cs), only the members RenvoNor calls.
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public int Priority { get; set; }
    }

    public class Application : Context
    {
        static readonly Application context = new();
        public static Context Context => context;
    }

    public class Activity : Context
    {
        internal View Content;
        internal readonly Menu Menu = new();
        internal (Fragment Fragment, int RequestCode) Requester;

        public Intent Intent { get; set; }
        public string Title { get; set; }
        public LayoutInflater LayoutInflater => new();
        public MenuInflater MenuInflater => new();

        public void SetTitle(int titleId) => Title = Resources.GetString(titleId);
        public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnDestroy() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        internal void Create()
        {
            OnCreate(null);
            OnCreateOptionsMenu(Menu);
        }

        internal void Destroy() => OnDestroy();
    }

    public class Dialog : Java.Lang.Object
    {
        internal View Content;

        public Dialog(Context context) { }

        public Window Window { get; } = new();
        public void SetContentView(int layoutResID) => Content = new LayoutInflater().Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => Content.FindViewById<T>(id);
        public void Show() => Host.Dialogs.Add(this);
        public void Cancel() => Host.Dialogs.Remove(this);
    }

    public enum StartCommandFlags { }

    public enum StartCommandResult { NotSticky = 2 }

    public abstract class Service : Context
    {
        internal int LastStartId;

        public abstract IBinder OnBind(Intent intent);
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.NotSticky;

        // As on Android, only the latest start's id stops the service.
        public void StopSelf(int startId)
        {
            lock (Host.Services)
                if (startId == LastStartId)
                    Host.Services.Remove(GetType());
        }
    }

    public enum AlarmType { ElapsedRealtime = 3 }

    public class AlarmManager : Java.Lang.Object
    {
        public const long IntervalHour = 3600000;

        /// <summary>
        /// Only the latest operation is kept, and type, start time and interval are ignored,
        /// whereas Android schedules the broadcast to repeat.
        /// </summary>
        public void SetInexactRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) => Host.Alarm = operation;
    }

    [Flags]
    public enum PendingIntentFlags { Immutable = 67108864 }

    public class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;

        /// <summary>
        /// Each call gives a new object, ignoring requestCode and flags, unlike Android, which
        /// hands back the existing PendingIntent for an equal intent and requestCode.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new() { Intent = intent };
    }
}
