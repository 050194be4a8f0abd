// Stand-in of Android.OS.Build, BuildVersionCodes and the battery constants (BatteryManager,
// BatteryStatus, BatteryPlugged) of the device.
namespace Android.OS
{
	/// <summary>Android versions by API level.</summary>
	public enum BuildVersionCodes
	{
		Base = 1,
		IceCreamSandwich = 14,
		JellyBean = 16,
		JellyBeanMr1 = 17,
		JellyBeanMr2 = 18,
		Kitkat = 19,
		KitkatWatch = 20,
		Lollipop = 21,
		LollipopMr1 = 22,
		M = 23,
		N = 24,
		NMr1 = 25,
		O = 26,
		OMr1 = 27,
		P = 28,
		Q = 29,
		R = 30
	}

	/// <summary>The device's build: a fixed model running Android 8.0 (API 26).</summary>
	public static class Build
	{
		public const string Model = "Checkpoint Device";
		public const string Device = "checkpoint";

		/// <summary>The version of the system.</summary>
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt = BuildVersionCodes.O;

			public static string Sdk
			{
				get { return ((int)SdkInt).ToString(); }
			}
		}
	}

	/// <summary>The battery status extra ("status") of the battery broadcast.</summary>
	public enum BatteryStatus
	{
		Unknown = 1,
		Charging = 2,
		Discharging = 3,
		NotCharging = 4,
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
