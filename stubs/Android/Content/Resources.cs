// Stand-in of Android.Content.Res (Resources, Configuration, AssetManager, TypedArray) and
// Android.Content.PM (ScreenOrientation, Permission): the app's resources read
// from its Resources and Assets folders.
using System;
using System.Globalization;
using System.IO;
using Android.Util;

namespace Android.Content.Res
{
	/// <summary>The device configuration: the locale of the resources.</summary>
	public class Configuration : Java.Lang.Object
	{
		public Configuration()
		{
			Locale = Java.Util.Locale.Default;
		}

		public Configuration(Configuration other)
		{
			Locale = other.Locale;
		}

		public Java.Util.Locale Locale { get; set; }

		public void SetLocale(Java.Util.Locale locale)
		{
			Locale = locale;
		}
	}

	/// <summary>The app's resources: strings, dimensions, colours and ids, by the current locale.</summary>
	public class Resources : Java.Lang.Object
	{
		/// <summary>A set of style values (the app's theme; nothing styled here).</summary>
		public class Theme : Java.Lang.Object
		{
		}

		private static Resources system = new Resources();

		/// <summary>The app's one set of resources.</summary>
		public static Resources System
		{
			get { return system; }
		}

		/// <summary>Starts over with the default configuration (a new process).</summary>
		public static void Reset()
		{
			system = new Resources();
		}

		public Resources()
		{
			Configuration = new Configuration();
			DisplayMetrics = new DisplayMetrics();
		}

		public Configuration Configuration { get; private set; }

		public DisplayMetrics DisplayMetrics { get; private set; }

		public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
		{
			if (config != null)
			{
				Configuration = new Configuration(config);
			}
		}

		private string Language
		{
			get { return Configuration.Locale == null ? null : Configuration.Locale.Language; }
		}

		private string Value(string kind, string type, int id)
		{
			string name = ResourceTable.NameOf(kind, id);
			string v = name == null ? null : ResourceTable.Value(type, name, Language);
			if (v == null)
			{
				throw new NotFoundException("Resource ID #0x" + id.ToString("x") + (name == null ? "" : " (" + type + "/" + name + ")"));
			}
			return v;
		}

		public string GetString(int id)
		{
			return Value("string", "string", id);
		}

		public float GetDimension(int id)
		{
			return ResourceTable.ParseDimension(Value("dimension", "dimen", id), DisplayMetrics);
		}

		public int GetDimensionPixelSize(int id)
		{
			return (int)Math.Round(GetDimension(id));
		}

		public int GetColor(int id)
		{
			return ResourceTable.ParseColor(Value("color", "color", id));
		}

		/// <summary>The id of a resource by name and type ("string", "drawable", "id", …), or 0.</summary>
		public int GetIdentifier(string name, string defType, string defPackage)
		{
			return ResourceTable.IdOf(defType, name);
		}

		/// <summary>A resource that is not there.</summary>
		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}
	}

	/// <summary>The app's Assets folder.</summary>
	public class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager();

		public Stream Open(string fileName)
		{
			string path = Path.Combine(ResourceTable.AssetsDir ?? "Assets", fileName);
			if (!File.Exists(path))
			{
				throw new Java.IO.FileNotFoundException(fileName);
			}
			return File.OpenRead(path);
		}
	}

	/// <summary>The values of a view's styled attributes from its layout XML.</summary>
	public class TypedArray : Java.Lang.Object
	{
		private readonly Context context;
		private readonly IAttributeSet set;
		private readonly int[] attrs;

		internal TypedArray(Context context, IAttributeSet set, int[] attrs)
		{
			this.context = context;
			this.set = set;
			this.attrs = attrs ?? new int[0];
		}

		private string Raw(int index)
		{
			if (set == null || index < 0 || index >= attrs.Length)
			{
				return null;
			}
			string name = ResourceTable.NameOf("attribute", attrs[index]);
			return name == null ? null : set.GetAttributeValue(null, name);
		}

		public bool GetBoolean(int index, bool defValue)
		{
			string v = Raw(index);
			return v == null ? defValue : bool.Parse(v);
		}

		public int GetInt(int index, int defValue)
		{
			string v = Raw(index);
			return v == null ? defValue : int.Parse(v, CultureInfo.InvariantCulture);
		}

		public int GetInteger(int index, int defValue)
		{
			return GetInt(index, defValue);
		}

		public float GetFloat(int index, float defValue)
		{
			string v = Raw(index);
			return v == null ? defValue : float.Parse(v, CultureInfo.InvariantCulture);
		}

		public float GetDimension(int index, float defValue)
		{
			string v = Raw(index);
			return v == null ? defValue : ResourceTable.ParseDimension(v, context.Resources.DisplayMetrics);
		}

		public void Recycle()
		{
		}
	}
}

namespace Android.Content.PM
{
	/// <summary>The orientation an activity asks for.</summary>
	public enum ScreenOrientation
	{
		Portrait = 1
	}

	/// <summary>The answer to a permission request.</summary>
	public enum Permission
	{
		Granted = 0
	}
}

namespace Java.IO
{
	/// <summary>java.io.FileNotFoundException.</summary>
	public class FileNotFoundException : global::System.IO.FileNotFoundException
	{
		public FileNotFoundException(string message) : base(message)
		{
		}
	}
}
