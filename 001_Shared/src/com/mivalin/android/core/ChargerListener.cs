using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Cirrious.CrossCore;
using Shared;

namespace com.mivalin.android.core
{
    /*
     * This class was added instead of the BaseChargerListener, because it needs to recognized when a charger is disconnected while the application is on the background
     */
    public class ChargerListener : BroadcastReceiver, IChargerListener
    {
        #region Ctor
        #endregion

        #region Members

        private Intent batteryChangedIntent;

        /*
           * We need to save the last status of the battery, so we don't alert that there is a change when there isn't.
           * For example when you connecting the charger the battery status will change from Unknown to Charging and then to Full, which will trigger 3 notification independently.
           * By holding the last status, we can ignore the the extra triggers.
           */
        private BatteryStatus lastStatus;
        #endregion

        #region Events Handlers
        public EventHandler OnReleased { get; set; }
        public EventHandler OnEntered { get; set; }
        #endregion

        #region Overrides

        public override void OnReceive(Context context, Intent intent)
        {
            Mvx.Trace("Mivalin trace log - Battery changed listener triggered");

            //status is the battery status (not the charger status)
            var status = intent.GetIntExtra(BatteryManager.ExtraStatus, -1);

            //check for valid data
            if (status == -1)
            {
                return;
            }

            //cast to BatteryStatus enum
            var currentStatus = (BatteryStatus)status;

            //check if there is a change in status (Charging-->Full)
            var isSameStatus = currentStatus == lastStatus;
            lastStatus = currentStatus;

            if (isSameStatus)
            {
                return;
            }

            //check if there is a change in charging: plugged in or unplugged from charger.

            switch (currentStatus)
            {
                case BatteryStatus.Discharging:
                    {
                        //status = discharging, we released from the charger
                        OnReleased?.Invoke(this, null);
                        break;
                    }
                    //we have a few different battery statuses we can have while charging
                case BatteryStatus.Full:
                case BatteryStatus.Charging:
                    {
                        OnEntered?.Invoke(this, null);
                        break;
                    }
                    //ignore other statuses
            }
        }

        public bool IsCharging()
        {
            var isCharging = false;

            //if we are still on the same state as the application loaded, we can use the battery status extra in the intent

            if (lastStatus == default(BatteryStatus))
            {
                var plugged = batteryChangedIntent.GetIntExtra(BatteryManager.ExtraPlugged, -1);
                //check for valid data
                if (plugged == -1)
                {
                    return false;
                }

                var pluggedType = (BatteryPlugged)plugged;
                isCharging = pluggedType == BatteryPlugged.Ac || pluggedType == BatteryPlugged.Usb || pluggedType == BatteryPlugged.Wireless;
            }
            //if there was a change after the application loaded we can use the saved status
            else
            {
                isCharging = lastStatus == BatteryStatus.Charging || lastStatus == BatteryStatus.Full;

            }
            return isCharging;

        }

        #endregion


        #region Public Methods
        public void Register()
        {
            //register receiver
            var intentFilter = new IntentFilter(Intent.ActionBatteryChanged);

            //save the receiver to get the charging extra.
            batteryChangedIntent = Application.Context.RegisterReceiver(this, intentFilter);
        }
        #endregion

        #region Private Methods
        #endregion

    }
}
