/*
 * Starts ServiceRenvoNor with an rss extra of 24 whenever a broadcast arrives while the active
 * network is connected or connecting, using a status check that other code can call on its own.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Util;

namespace RenvoNor
{
    [BroadcastReceiver(Exported = false)]
    public class NetworkStatusReceiver : BroadcastReceiver
    {
        public bool isRegistered = false;

        public override void OnReceive(Context context, Intent intent)
        {
            var result = UpdateNetworkStatus();
            if (result == NetworkState.Connected)
            {
                var start = new Intent(context, typeof(ServiceRenvoNor));
                start.PutExtra("rss", 24);
                context.StartService(start);
            }
        }
        
        /// <summary>
        /// Queries the ConnectivityManager's active network: Connected when it is connected or
        /// connecting, Disconnected when it is absent or down, and Unknown if the lookup throws.
        /// </summary>
        public static NetworkState UpdateNetworkStatus()
        {
            NetworkState res = NetworkState.Unknown;
            try
            {
                NetworkInfo info = ((ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService)).ActiveNetworkInfo;
                if (null != info && info.IsConnectedOrConnecting)
                {
                    res = NetworkState.Connected;
                }
                else
                {
                    res = NetworkState.Disconnected;
                }
                Log.Debug("SrvRenvoNor", "---------Network status - " + res.ToString());
            }
            catch(System.Exception e) { Log.Debug("SrvRenvoNor", "ERR---------Network status monitoring. " + e.Message); }
            return res;
        }
    }
}
