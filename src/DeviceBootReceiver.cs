/*
 * After the device boots, registers an inexact alarm that repeats hourly and broadcasts to
 * AlarmReceiver, which starts the service only when the network is up. The alarm uses
 * elapsed-realtime time without the wakeup flag, so it does not wake a sleeping device.
 */
using System;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Util;

namespace RenvoNor
{
    [BroadcastReceiver(Exported = false), IntentFilter(new[] { "android.intent.action.BOOT_COMPLETED" }, Priority = IntentFilter.SystemLowPriority)]
    public class DeviceBootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                if (intent.Action.Equals("android.intent.action.BOOT_COMPLETED"))
                {
                    AlarmManager manager = (AlarmManager)Android.App.Application.Context.GetSystemService(Context.AlarmService);
                    Intent serviceReceiverIntent = new Intent(Android.App.Application.Context, typeof(AlarmReceiver));
                    // From Android 12 (API S) a PendingIntent must declare whether it is mutable,
                    // so Immutable is passed there and older versions get no flags.
                    PendingIntentFlags pIntentFlg = (Build.VERSION.SdkInt >= BuildVersionCodes.S) ? PendingIntentFlags.Immutable : (PendingIntentFlags)0;
                    // An alarm set with an equal PendingIntent (same target and request code 0)
                    // replaces any earlier one.
                    PendingIntent pendingIntent = PendingIntent.GetBroadcast(Android.App.Application.Context, 0, serviceReceiverIntent, pIntentFlg);
                    manager.SetInexactRepeating(AlarmType.ElapsedRealtime, SystemClock.CurrentThreadTimeMillis(), AlarmManager.IntervalHour, pendingIntent);

                    ServiceRenvoNor serviceobj = new ServiceRenvoNor();
                }
            }
            catch(Exception e)
            {
                Log.Debug("SrvRenvoNor", "!!!ERROR-------DeviceBootReceiver.OnReceive" + e.Message);
            }
        }
    }
}
