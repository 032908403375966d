// stubs/Android: a plain stand-in of Android.OS, Android.Util, Android.Net, Android.Graphics and Java.Lang
// (see Host.cs), only the members RenvoNor calls.
using System.Collections.Concurrent;
using System.Diagnostics;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public void Dispose() { }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }

    public interface IBinder { }

    public enum BuildVersionCodes { S = 31 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.S;
        }
    }

    public static class SystemClock
    {
        public static long CurrentThreadTimeMillis() => (long)Process.GetCurrentProcess().TotalProcessorTime.TotalMilliseconds;
    }

    // OnPreExecute runs at once; DoInBackground, then OnPostExecute, run in turn on the main queue.
    public abstract class AsyncTask : Java.Lang.Object
    {
        protected virtual void OnPreExecute() { }
        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
        protected virtual void OnPostExecute(Java.Lang.Object result) { }

        public AsyncTask Execute(params Java.Lang.Object[] @params)
        {
            OnPreExecute();
            Host.Post(() =>
            {
                var result = DoInBackground(@params);
                Host.Post(() => OnPostExecute(result));
            });
            return this;
        }
    }
}

namespace Android.Util
{
    // The device prints these lines with the screen.
    public static class Log
    {
        internal static readonly ConcurrentQueue<string> Lines = new();

        public static int Debug(string tag, string msg)
        {
            Lines.Enqueue("D/" + tag + ": " + msg);
            return 0;
        }
    }
}

namespace Android.Net
{
    // Follows the device's network state: no active network while it is down.
    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        public NetworkInfo ActiveNetworkInfo => Host.NetworkUp ? new NetworkInfo() : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnectedOrConnecting => Host.NetworkUp;
    }
}

namespace Android.Graphics
{
    public readonly struct Color
    {
        readonly int argb;

        Color(uint argb) { this.argb = (int)argb; }

        public static Color Black => new(0xFF000000);
        public static Color Gray => new(0xFF888888);

        public int ToArgb() => argb;
    }
}
