// Stand-in of Android.Content.Intent (with ActivityFlags and ComponentName): what to start, with
// its extras.
using System;
using Android.OS;

namespace Android.Content
{
	/// <summary>Flags of an activity start.</summary>
	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 1,
		NewTask = 0x10000000,
		ClearTask = 0x00008000
	}

	/// <summary>An activity class by name.</summary>
	public class ComponentName : Java.Lang.Object
	{
		/// <summary>
		/// The context is ignored here; Android takes the component's package name from it.
		/// </summary>
		public ComponentName(Context context, Type type)
		{
			Type = type;
		}

		public Type Type { get; private set; }
	}

	/// <summary>A request to start an activity (by class) or to act (by action), with extras.</summary>
	public class Intent : Java.Lang.Object
	{
		public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		private Bundle extras = new Bundle();

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(Context packageContext, Type type)
		{
			Component = new ComponentName(packageContext, type);
		}

		public string Action { get; set; }

		public ComponentName Component { get; set; }

		public ActivityFlags Flags { get; set; }

		public Android.Net.Uri Data { get; set; }

		/// <summary>
		/// Unlike Android, which records the MIME type (and clears the data), this stub ignores the
		/// type and only returns the intent.
		/// </summary>
		public Intent SetType(string type)
		{
			return this;
		}

		public Intent SetData(Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public static Intent CreateChooser(Intent target, string title)
		{
			var chooser = new Intent(ActionChooser);
			chooser.extras.Values[ExtraIntent] = target;
			chooser.PutExtra(ExtraTitle, title);
			return chooser;
		}

		public Intent PutExtra(string name, string value) { extras.Values[name] = value; return this; }
		public Intent PutExtra(string name, int value) { extras.Values[name] = value; return this; }
		public Intent PutExtra(string name, Java.Lang.Object value) { extras.Values[name] = value; return this; }

		public string GetStringExtra(string name) { return extras.GetString(name); }
		public int GetIntExtra(string name, int defaultValue) { return extras.GetInt(name, defaultValue); }
	}
}

namespace Android.Net
{
	/// <summary>A URI (kept as its text).</summary>
	public class Uri : Java.Lang.Object
	{
		private readonly string text;

		private Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		public override string ToString()
		{
			return text;
		}
	}
}
