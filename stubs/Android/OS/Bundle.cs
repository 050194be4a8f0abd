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

		public Bundle(Bundle other)
		{
			if (other != null)
			{
				foreach (var p in other.Values)
				{
					Values[p.Key] = p.Value;
				}
			}
		}

		public bool ContainsKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public void Remove(string key)
		{
			Values.Remove(key);
		}

		public object Get(string key)
		{
			object v;
			return Values.TryGetValue(key, out v) ? v : null;
		}

		internal T GetValue<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public void PutString(string key, string value) { Values[key] = value; }
		public void PutInt(string key, int value) { Values[key] = value; }
		public void PutLong(string key, long value) { Values[key] = value; }
		public void PutBoolean(string key, bool value) { Values[key] = value; }
		public void PutFloat(string key, float value) { Values[key] = value; }

		public string GetString(string key) { return GetValue<string>(key, null); }
		public string GetString(string key, string defaultValue) { return GetValue(key, defaultValue); }
		public int GetInt(string key, int defaultValue = 0) { return GetValue(key, defaultValue); }
		public long GetLong(string key, long defaultValue = 0) { return GetValue(key, defaultValue); }
		public bool GetBoolean(string key, bool defaultValue = false) { return GetValue(key, defaultValue); }
		public float GetFloat(string key, float defaultValue = 0) { return GetValue(key, defaultValue); }
	}
}
