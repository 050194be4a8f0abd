// Stand-in of Java.Util.Locale (and java.io.File) of Mono.Android.
namespace Java.Util
{
	/// <summary>A language and country; the device's default is English (United States).</summary>
	public class Locale : Java.Lang.Object
	{
		private static Locale defaultLocale = new Locale("en", "US");

		public Locale(string language) : this(language, "")
		{
		}

		public Locale(string language, string country)
		{
			Language = (language ?? "").ToLowerInvariant();
			Country = (country ?? "").ToUpperInvariant();
		}

		public string Language { get; private set; }

		public string Country { get; private set; }

		public static Locale Default
		{
			get { return defaultLocale; }
			// A null default is stored as given, unlike Java, whose setDefault throws on null.
			set { defaultLocale = value; }
		}

		public override string ToString()
		{
			return Country.Length == 0 ? Language : Language + "_" + Country;
		}

		public override bool Equals(object obj)
		{
			var other = obj as Locale;
			return other != null && other.Language == Language && other.Country == Country;
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}
	}
}

namespace Java.IO
{
	/// <summary>A path in the device's file system (a path on this machine).</summary>
	public class File : Java.Lang.Object
	{
		public File(string path)
		{
			Path = path;
		}

		public string Path { get; private set; }

		public string AbsolutePath
		{
			get { return System.IO.Path.GetFullPath(Path); }
		}

		public bool Delete()
		{
			if (System.IO.Directory.Exists(Path))
			{
				// The directory goes with all its contents, unlike java.io.File.delete, which
				// returns false for a directory that is not empty.
				System.IO.Directory.Delete(Path, true);
				return true;
			}
			if (System.IO.File.Exists(Path))
			{
				System.IO.File.Delete(Path);
				return true;
			}
			return false;
		}

		public File[] ListFiles()
		{
			if (!System.IO.Directory.Exists(Path))
			{
				return null;
			}
			var names = System.IO.Directory.GetFileSystemEntries(Path);
			var files = new File[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				files[i] = new File(names[i]);
			}
			return files;
		}

		public override string ToString()
		{
			return Path;
		}
	}
}
