// stubs/Android: a plain stand-in of Android.Content (see Host.cs), only the members RenvoNor calls.
using Android.App;
using Android.Content.Res;
using Android.Net;
using Android.Runtime;

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BroadcastReceiverAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    public enum FileCreationMode { Private = 0 }

    public class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string ConnectivityService = "connectivity";
        static readonly AlarmManager alarmManager = new();

        public Resources Resources { get; } = new();

        public Java.Lang.Object GetSystemService(string name) => name switch
        {
            AlarmService => alarmManager,
            ConnectivityService => new ConnectivityManager(),
            _ => null,
        };

        public void StartService(Intent service) => Host.StartService(service);
        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Host.Receivers.Add((receiver, filter, this));
        public void UnregisterReceiver(BroadcastReceiver receiver) => Host.Receivers.RemoveAll(r => r.Receiver == receiver);

        // SharedPreferences live in memory, as long as the device runs.
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            if (!Host.Preferences.TryGetValue(name, out var preferences))
                Host.Preferences[name] = preferences = new SharedPreferences();
            return preferences;
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class Intent : Java.Lang.Object
    {
        internal readonly Type Component;
        readonly Dictionary<string, object> extras = new();

        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }

        public string Action { get; set; }

        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        /// <summary>
        /// A value of another type under this name throws InvalidCastException here, where Android
        /// returns the default.
        /// </summary>
        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var value) ? (int)value : defaultValue;
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? (string)value : null;
    }

    public class IntentFilter : Java.Lang.Object
    {
        public const int SystemLowPriority = -1000;

        internal readonly string[] Actions;

        public IntentFilter(string action) { Actions = new[] { action }; }
    }

    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        void Apply();
    }

    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly Dictionary<string, int> values = new();

        public int GetInt(string key, int defValue) => values.TryGetValue(key, out var value) ? value : defValue;
        /// <summary>
        /// Edits land at once and Apply does nothing, unlike Android, where an editor's changes
        /// show only after apply or commit.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;
        public ISharedPreferencesEditor PutInt(string key, int value) { values[key] = value; return this; }
        public void Apply() { }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public string GetString(int id) => Host.String(Host.Name("String", id));
    }
}
