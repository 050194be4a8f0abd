// Part of the stand-in of Android's resource system: maps the app's Resource designer ids to names
// by reflection and reads Resources/values*/ *.xml and Resources/layout/*.xml next to the app.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
	/// <summary>
	/// The installed app's resources: the designer class <c>com.mivalin.android.checkpoint.Resource</c>
	/// found by reflection, and the resource and asset folders next to the app assembly.
	/// </summary>
	public static class ResourceTable
	{
		public const string DesignerClass = "com.mivalin.android.checkpoint.Resource";

		private static readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>>();
		private static readonly Dictionary<string, Dictionary<int, string>> byId = new Dictionary<string, Dictionary<int, string>>();
		private static readonly Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();

		/// <summary>The folder that holds layout/ and values*/.</summary>
		public static string ResourcesDir { get; private set; }

		/// <summary>The app's Assets folder.</summary>
		public static string AssetsDir { get; private set; }

		/// <summary>Loads the app's designer ids and sets the resource folders next to the app assembly.</summary>
		public static void Load(Assembly app)
		{
			byName.Clear();
			byId.Clear();
			values.Clear();
			string dir = Path.GetDirectoryName(app.Location);
			ResourcesDir = Path.Combine(dir, "Resources");
			AssetsDir = Path.Combine(dir, "Assets");
			var designer = app.GetType(DesignerClass);
			if (designer == null)
			{
				return;
			}
			foreach (var kind in designer.GetNestedTypes())
			{
				var names = new Dictionary<string, int>();
				var ids = new Dictionary<int, string>();
				foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					if (f.FieldType == typeof(int))
					{
						int v = (int)f.GetValue(null);
						names[f.Name] = v;
						if (!ids.ContainsKey(v))
						{
							ids[v] = f.Name;
						}
					}
				}
				string key = kind.Name.ToLowerInvariant();
				byName[key] = names;
				byId[key] = ids;
			}
		}

		/// <summary>The designer field name of an id of the given kind ("id", "layout", "string", …), or null.</summary>
		public static string NameOf(string kind, int id)
		{
			Dictionary<int, string> ids;
			string name;
			return byId.TryGetValue(kind, out ids) && ids.TryGetValue(id, out name) ? name : null;
		}

		/// <summary>The designer value of a name of the given kind, or 0.</summary>
		public static int IdOf(string kind, string name)
		{
			Dictionary<string, int> names;
			int id;
			if (kind == "dimen")
			{
				kind = "dimension";
			}
			if (kind == "attr")
			{
				kind = "attribute";
			}
			return byName.TryGetValue(kind, out names) && names.TryGetValue(name, out id) ? id : 0;
		}

		/// <summary>The path of a layout file by its id, or null.</summary>
		public static string LayoutPath(int id)
		{
			string name = NameOf("layout", id);
			return name == null || ResourcesDir == null ? null : Path.Combine(ResourcesDir, "layout", name + ".xml");
		}

		/// <summary>
		/// A value resource ("string", "dimen", "color", "integer", "bool") by name, from
		/// values-&lt;language&gt; first, then values; null when there is none.
		/// </summary>
		public static string Value(string type, string name, string language)
		{
			string v;
			if (!string.IsNullOrEmpty(language) && ValuesOf("values-" + language).TryGetValue(type + "/" + name, out v))
			{
				return v;
			}
			return ValuesOf("values").TryGetValue(type + "/" + name, out v) ? v : null;
		}

		private static Dictionary<string, string> ValuesOf(string folder)
		{
			Dictionary<string, string> result;
			lock (values)
			{
				if (values.TryGetValue(folder, out result))
				{
					return result;
				}
				result = new Dictionary<string, string>();
				string dir = ResourcesDir == null ? null : Path.Combine(ResourcesDir, folder);
				if (dir != null && Directory.Exists(dir))
				{
					foreach (var file in Directory.GetFiles(dir, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
					{
						foreach (var e in XDocument.Load(file).Root.Elements())
						{
							var name = (string)e.Attribute("name");
							if (name == null)
							{
								continue;
							}
							string type = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
							result[type + "/" + name] = type == "string" ? Unescape(e.Value) : e.Value.Trim();
						}
					}
				}
				values[folder] = result;
			}
			return result;
		}

		private static string Unescape(string s)
		{
			s = s.Trim();
			if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
			{
				s = s.Substring(1, s.Length - 2);
			}
			return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\t", "\t");
		}

		/// <summary>Parses a dimension ("12dp", "14sp", "3px", "1.5dip") to pixels.</summary>
		public static float ParseDimension(string text, Android.Util.DisplayMetrics metrics)
		{
			text = text.Trim();
			int i = 0;
			while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.' || text[i] == '-'))
			{
				i++;
			}
			float n = float.Parse(text.Substring(0, i), CultureInfo.InvariantCulture);
			switch (text.Substring(i))
			{
				case "dp":
				case "dip":
					return n * metrics.Density;
				case "sp":
					return n * metrics.ScaledDensity;
				case "pt":
					return n * metrics.Xdpi / 72f;
				default:
					return n;
			}
		}

		/// <summary>Parses a colour "#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB" to its ARGB int.</summary>
		public static int ParseColor(string text)
		{
			string h = text.Trim().TrimStart('#');
			if (h.Length == 3 || h.Length == 4)
			{
				h = string.Concat(h.Select(c => new string(c, 2)));
			}
			uint v = uint.Parse(h, NumberStyles.HexNumber);
			if (h.Length == 6)
			{
				v |= 0xff000000;
			}
			return unchecked((int)v);
		}
	}
}
