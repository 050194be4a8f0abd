// Stand-in of Android.OS.Build, BuildVersionCodes and the battery constants (BatteryManager,
// BatteryStatus, BatteryPlugged) of the device.
namespace Android.OS
{
	/// <summary>Android versions by API level.</summary>
	public enum BuildVersionCodes
	{
		Lollipop = 21,
		M = 23,
		O = 26
	}

	/// <summary>The device's build: a fixed model running Android 8.0 (API 26).</summary>
	public static class Build
	{
		/// <summary>The version of the system.</summary>
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt = BuildVersionCodes.O;
		}
	}

	/// <summary>The battery status extra ("status") of the battery broadcast.</summary>
	public enum BatteryStatus
	{
		Charging = 2,
		Discharging = 3,
		Full = 5
	}

	/// <summary>The power source extra ("plugged") of the battery broadcast.</summary>
	public enum BatteryPlugged
	{
		Ac = 1,
		Usb = 2,
		Wireless = 4
	}

	/// <summary>Names of the battery broadcast's extras.</summary>
	public class BatteryManager : Java.Lang.Object
	{
		public const string ExtraStatus = "status";
		public const string ExtraPlugged = "plugged";
		public const string ActionCharging = "android.os.action.CHARGING";
	}
}
