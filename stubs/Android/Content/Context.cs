// Stand-in of Android.Content.Context and ContextWrapper: resources, assets, preferences,
// activities, broadcasts and system services of the device.
using System.Collections.Generic;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
	/// <summary>How a preferences file is opened (only private here).</summary>
	public enum FileCreationMode
	{
		Private = 0
	}

	/// <summary>The app's environment: its resources, assets, preferences and system services.</summary>
	public class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string WindowService = "window";
		public const string JobSchedulerService = "jobscheduler";

		private static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();
		private static readonly Dictionary<string, Intent> sticky = new Dictionary<string, Intent>();
		private static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences>();

		/// <summary>The device's data folder (preferences and files); set by the device at start.</summary>
		public static string DataDir = ".device";

		/// <summary>The app's package name.</summary>
		public static string AppPackageName = "com.mivalin.android.checkpoint";

		/// <summary>Forgets the receivers, sticky broadcasts and loaded preferences (a new process).</summary>
		public static void ResetDevice()
		{
			lock (receivers)
			{
				receivers.Clear();
				sticky.Clear();
			}
			lock (preferences)
			{
				preferences.Clear();
			}
		}

		public virtual Resources Resources
		{
			get { return Resources.System; }
		}

		public Resources.Theme Theme { get; } = new Resources.Theme();

		public virtual AssetManager Assets
		{
			get { return AssetManager.Instance; }
		}

		public virtual Context ApplicationContext
		{
			get { return Android.App.Application.Context; }
		}

		public virtual string PackageName
		{
			get { return AppPackageName; }
		}

		public virtual Android.Content.PM.PackageManager PackageManager
		{
			get { return Android.Content.PM.PackageManager.Instance; }
		}

		public virtual ContentResolver ContentResolver
		{
			get { return ContentResolver.Instance; }
		}

		public virtual Java.IO.File FilesDir
		{
			get { return Dir("files"); }
		}

		public virtual Java.IO.File CacheDir
		{
			get { return Dir("cache"); }
		}

		public virtual Java.IO.File ExternalCacheDir
		{
			get { return Dir("external-cache"); }
		}

		private static Java.IO.File Dir(string name)
		{
			var path = System.IO.Path.Combine(DataDir, name);
			System.IO.Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		}

		public string GetString(int resId)
		{
			return Resources.GetString(resId);
		}

		public virtual void SetTheme(int resid)
		{
		}

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			lock (preferences)
			{
				SharedPreferences p;
				if (!preferences.TryGetValue(name, out p))
				{
					p = new SharedPreferences(System.IO.Path.Combine(DataDir, "shared_prefs", name + ".json"));
					preferences[name] = p;
				}
				return p;
			}
		}

		public virtual void StartActivity(Intent intent)
		{
			Android.App.TaskStack.Start(intent, this);
		}

		/// <summary>Registers a receiver; returns the current sticky broadcast of the filter's action, if any.</summary>
		public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (receivers)
			{
				if (receiver != null)
				{
					receivers.Add(new KeyValuePair<BroadcastReceiver, IntentFilter>(receiver, filter));
				}
				foreach (var action in filter.Actions)
				{
					Intent i;
					if (sticky.TryGetValue(action, out i))
					{
						if (receiver != null)
						{
							var app = Android.App.Application.Context;
							new Handler(Looper.MainLooper).Post(() => receiver.OnReceive(app, i));
						}
						return i;
					}
				}
			}
			return null;
		}

		/// <summary>Delivers the broadcast to the matching receivers on the UI thread.</summary>
		public virtual void SendBroadcast(Intent intent)
		{
			List<BroadcastReceiver> targets = new List<BroadcastReceiver>();
			lock (receivers)
			{
				foreach (var p in receivers)
				{
					if (p.Value.Actions.Contains(intent.Action))
					{
						targets.Add(p.Key);
					}
				}
			}
			var app = Android.App.Application.Context;
			foreach (var r in targets)
			{
				var receiver = r;
				new Handler(Looper.MainLooper).Post(() => receiver.OnReceive(app, intent));
			}
		}

		/// <summary>Keeps the intent as the sticky broadcast of its action, then sends it.</summary>
		public virtual void SendStickyBroadcast(Intent intent)
		{
			lock (receivers)
			{
				sticky[intent.Action] = intent;
			}
			SendBroadcast(intent);
		}

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			switch (name)
			{
				case LayoutInflaterService:
					return new Android.Views.LayoutInflater(this);
				case InputMethodService:
					return new Android.Views.InputMethods.InputMethodManager();
				case WindowService:
					return Android.Views.WindowManagerImpl.Instance;
				case JobSchedulerService:
					return Android.App.Job.JobScheduler.Instance;
				default:
					return null;
			}
		}

		public virtual Context CreateConfigurationContext(Configuration overrideConfiguration)
		{
			Resources.UpdateConfiguration(overrideConfiguration, null);
			return this;
		}

		public Android.Content.Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs)
		{
			return new TypedArray(this, set, attrs);
		}
	}

	/// <summary>A context that hands everything on to a base context.</summary>
	public class ContextWrapper : Context
	{
		public ContextWrapper()
		{
		}

		public Context BaseContext
		{
			get { return this; }
		}
	}

	/// <summary>A context wrapper with a theme.</summary>
	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper()
		{
		}
	}

	/// <summary>The device's content resolver (only system settings are read through it).</summary>
	public class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver();
	}

	/// <summary>Receives broadcast intents.</summary>
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive(Context context, Intent intent);
	}

	/// <summary>The actions that a receiver listens to.</summary>
	public class IntentFilter : Java.Lang.Object
	{
		internal readonly List<string> Actions = new List<string>();

		public IntentFilter(string action)
		{
			AddAction(action);
		}

		public void AddAction(string action)
		{
			Actions.Add(action);
		}
	}
}
