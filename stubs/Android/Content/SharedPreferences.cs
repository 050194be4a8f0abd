// Stand-in of Android.Content.ISharedPreferences and its editor: key/value preferences kept as a
// JSON file in the device's data folder, so that a second start remembers them.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Android.Content
{
	/// <summary>Named preferences of the app.</summary>
	public interface ISharedPreferences : Android.Runtime.IJavaObject
	{
		string GetString(string key, string defValue);
		bool GetBoolean(string key, bool defValue);
		ISharedPreferencesEditor Edit();
	}

	/// <summary>Changes to preferences, written by Commit.</summary>
	public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		bool Commit();
	}

	/// <summary>Preferences in one file: each value is kept with its type.</summary>
	internal class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		private readonly string path;
		private readonly Dictionary<string, object> map = new Dictionary<string, object>();

		public SharedPreferences(string path)
		{
			this.path = path;
			if (File.Exists(path))
			{
				var stored = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path));
				foreach (var p in stored)
				{
					map[p.Key] = Decode(p.Value[0], p.Value[1]);
				}
			}
		}

		private static object Decode(string type, string text)
		{
			var c = System.Globalization.CultureInfo.InvariantCulture;
			switch (type)
			{
				case "bool": return bool.Parse(text);
				case "int": return int.Parse(text, c);
				case "long": return long.Parse(text, c);
				case "float": return float.Parse(text, c);
				default: return text;
			}
		}

		private static string[] Encode(object value)
		{
			var c = System.Globalization.CultureInfo.InvariantCulture;
			if (value is bool) return new[] { "bool", value.ToString() };
			if (value is int) return new[] { "int", ((int)value).ToString(c) };
			if (value is long) return new[] { "long", ((long)value).ToString(c) };
			if (value is float) return new[] { "float", ((float)value).ToString("R", c) };
			return new[] { "string", (string)value };
		}

		private T Get<T>(string key, T defValue)
		{
			lock (map)
			{
				object v;
				// When the stored value has another type, this stub returns the default; Android
				// throws ClassCastException instead.
				return map.TryGetValue(key, out v) && v is T ? (T)v : defValue;
			}
		}

		public string GetString(string key, string defValue) { return Get(key, defValue); }
		public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }

		public ISharedPreferencesEditor Edit()
		{
			return new Editor(this);
		}

		private void Write(Dictionary<string, object> changes, bool clear)
		{
			lock (map)
			{
				if (clear)
				{
					map.Clear();
				}
				foreach (var p in changes)
				{
					if (p.Value == null)
					{
						map.Remove(p.Key);
					}
					else
					{
						map[p.Key] = p.Value;
					}
				}
				var stored = new Dictionary<string, string[]>();
				foreach (var p in map)
				{
					stored[p.Key] = Encode(p.Value);
				}
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				// Android keeps preferences as XML; this stub writes a JSON map of key to type and
				// text.
				File.WriteAllText(path, JsonSerializer.Serialize(stored));
			}
		}

		/// <summary>Collects changes until Commit.</summary>
		private class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			private readonly SharedPreferences owner;
			private readonly Dictionary<string, object> changes = new Dictionary<string, object>();
			private bool clear;

			public Editor(SharedPreferences owner)
			{
				this.owner = owner;
			}

			public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
			public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }

			public bool Commit()
			{
				owner.Write(changes, clear);
				changes.Clear();
				clear = false;
				// This stub always gives true (or throws on an I/O failure), where Android returns
				// false when the write fails.
				return true;
			}
		}
	}
}
