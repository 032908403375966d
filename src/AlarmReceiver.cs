/*
 * On each alarm broadcast, checks the network state through NetworkStatusReceiver and starts
 * ServiceRenvoNor with an "rss" extra only when connected. Any exception is logged at debug level
 * and swallowed, so a failure never escapes the receiver.
 */
using System;
using Android.Content;
using Android.Util;

namespace RenvoNor
{
    [BroadcastReceiver(Exported = false)]
    public class AlarmReceiver : BroadcastReceiver
    {
	    public AlarmReceiver()
	    {
        }

        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                NetworkState state = NetworkStatusReceiver.UpdateNetworkStatus();
                if (state == NetworkState.Connected) 
                {
                    Intent i = new Intent(context, typeof(ServiceRenvoNor));
                    i.PutExtra("rss", 23);
                    context.StartService(i);
                }
            }
            catch (Exception e)
            {
                Log.Debug("SrvRenvoNor", "!!!ERROR-------AlarmReceiver.OnReceive" + e.Message);
            }
        }
    }
}
