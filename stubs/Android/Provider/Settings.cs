// Stand-in of Android.Provider.Settings.System of Mono.Android: the system settings of the device,
// kept while the process runs.
using System.Collections.Generic;
using Android.Content;

namespace Android.Provider
{
	public static class Settings
	{
		public static class System
		{
			public const string ScreenBrightnessMode = "screen_brightness_mode";

			private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

			public static int GetInt(ContentResolver resolver, string name)
			{
				lock (values)
				{
					int value;
					if (!values.TryGetValue(name, out value))
					{
						throw new SettingNotFoundException(name);
					}
					return value;
				}
			}

			public static bool PutInt(ContentResolver resolver, string name, int value)
			{
				lock (values)
				{
					// The resolver is ignored and the value stays in memory; Android needs the
					// WRITE_SETTINGS permission to write.
					values[name] = value;
				}
				return true;
			}
		}

		public class SettingNotFoundException : Java.Lang.Exception
		{
			public SettingNotFoundException(string name) : base(name)
			{
			}
		}
	}
}
