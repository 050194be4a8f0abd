// Stand-in of Android.OS.Bundle: a map of named values.
using System.Collections.Generic;

namespace Android.OS
{
	/// <summary>Named values, as carried by intents and saved state.</summary>
	public class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public Bundle()
		{
		}

		internal T GetValue<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public string GetString(string key) { return GetValue<string>(key, null); }
		public int GetInt(string key, int defaultValue = 0) { return GetValue(key, defaultValue); }
	}
}
