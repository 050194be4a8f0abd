// The device: the host's part. It starts the app's process (application, launcher activity), runs
// the device's commands on the UI thread and prints the screen. Used by Program and by the tests.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;

namespace Device
{
	/// <summary>
	/// One running device with the app installed: Start launches the app from its launcher
	/// activity; Run performs one command and returns the screen.
	/// </summary>
	public class Host
	{
		private static Host running;
		private int crashesShown;
		private int intentsShown;

		private Host()
		{
		}

		/// <summary>The app assembly.</summary>
		public Assembly App { get; private set; }

		/// <summary>The activity whose [Activity] says MainLauncher = true, or null.</summary>
		public Type Launcher { get; private set; }

		/// <summary>The activity on top of the task, or null.</summary>
		public Activity Current
		{
			get { return TaskStack.Top; }
		}

		/// <summary>The UI thread's looper.</summary>
		public Looper MainLooper
		{
			get { return Looper.MainLooper; }
		}

		/// <summary>The device's data folder.</summary>
		public string DataDir { get; private set; }

		/// <summary>
		/// Starts a new app process on the data folder (created if needed): resets the stand-ins,
		/// creates the application and starts the launcher activity, if the app has one.
		/// </summary>
		public static Host Start(string dataDir)
		{
			if (running != null)
			{
				running.Stop();
			}
			DeviceProcess.Start();
			// A phone's workers do not wait for each other: the app's many sleeping tasks must not
			// hold up its requests (a small machine's pool would start new workers only slowly).
			System.Threading.ThreadPool.SetMinThreads(64, 64);
			var host = new Host();
			host.DataDir = Path.GetFullPath(dataDir);
			Directory.CreateDirectory(host.DataDir);
			Context.DataDir = host.DataDir;
			host.App = Assembly.Load("Checkpoint");
			ResourceTable.Load(host.App);
			var app = new Application();
			Application.SetCurrent(app);
			var battery = new Intent(Intent.ActionBatteryChanged);
			battery.PutExtra(BatteryManager.ExtraStatus, (int)BatteryStatus.Discharging);
			battery.PutExtra(BatteryManager.ExtraPlugged, 0);
			app.SendStickyBroadcast(battery);
			host.Launcher = host.App.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract
				&& t.GetCustomAttribute<ActivityAttribute>() != null && t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
			running = host;
			Looper.MainLooper.RunAndWait(app.OnCreate);
			if (host.Launcher != null)
			{
				app.StartActivity(new Intent(app, host.Launcher).AddFlags(ActivityFlags.NewTask));
			}
			Looper.MainLooper.Settle();
			return host;
		}

		/// <summary>Ends the process: the looper stops and the stand-ins forget their state at the next start.</summary>
		public void Stop()
		{
			if (running == this)
			{
				running = null;
				Looper.ResetMain();
			}
		}

		/// <summary>Performs one command (see Program) and returns the screen after it.</summary>
		public string Run(string command)
		{
			string note = null;
			var words = (command ?? "").Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				note = Perform(words);
			}
			catch (AggregateException e) when (e.InnerException is DeviceException)
			{
				note = e.InnerException.Message;
			}
			catch (AggregateException e)
			{
				lock (Looper.MainLooper.Crashes)
				{
					Looper.MainLooper.Crashes.Add(e.InnerException);
				}
			}
			catch (DeviceException e)
			{
				note = e.Message;
			}
			Looper.MainLooper.Settle();
			string screen = Screen();
			return note == null ? screen : "> " + note + "\n" + screen;
		}

		private string Perform(string[] w)
		{
			if (w.Length == 0)
			{
				return null;
			}
			var looper = Looper.MainLooper;
			string result = null;
			switch (w[0])
			{
				case "show":
					return null;
				case "wait":
					looper.AdvanceClock(long.Parse(Arg(w, 1), CultureInfo.InvariantCulture));
					return null;
				case "scan":
					return DeviceInput.DeliverBarcode(Arg(w, 1)) ? null : "no barcode picker is scanning";
				case "charger":
				{
					bool on = Arg(w, 1) == "on";
					var battery = new Intent(Intent.ActionBatteryChanged);
					battery.PutExtra(BatteryManager.ExtraStatus, (int)(on ? BatteryStatus.Charging : BatteryStatus.Discharging));
					battery.PutExtra(BatteryManager.ExtraPlugged, on ? (int)BatteryPlugged.Ac : 0);
					Application.Context.SendStickyBroadcast(battery);
					return null;
				}
			}
			looper.RunAndWait(() => result = PerformOnUiThread(w));
			return result;
		}

		private static string Arg(string[] w, int i)
		{
			if (w.Length <= i)
			{
				throw new DeviceException("missing argument: " + string.Join(" ", w));
			}
			return w[i];
		}

		private string PerformOnUiThread(string[] w)
		{
			switch (w[0])
			{
				case "tap":
					Tap(Find(Arg(w, 1)));
					return null;
				case "type":
				{
					var text = Find(Arg(w, 1)) as TextView;
					if (text == null)
					{
						throw new DeviceException(w[1] + " is not a text field");
					}
					text.Text = w.Length > 2 ? w[2] : "";
					return null;
				}
				case "done":
				{
					var text = Find(Arg(w, 1)) as TextView;
					if (text == null)
					{
						throw new DeviceException(w[1] + " is not a text field");
					}
					text.OnEditorAction(ImeAction.Done);
					return null;
				}
				case "row":
					return Row(w);
				case "swipe":
					Swipe(Find(Arg(w, 1)));
					return null;
				case "back":
					Back();
					return null;
				case "answer":
					Answer(w.Length > 2 ? w[1] + " " + w[2] : Arg(w, 1));
					return null;
				default:
					throw new DeviceException("unknown command: " + w[0]);
			}
		}

		/// <summary>The views that take input first: the newest popup, then the newest dialog, then the activity.</summary>
		private View[] Roots()
		{
			var roots = new System.Collections.Generic.List<View>();
			lock (PopupWindow.Showing)
			{
				roots.AddRange(PopupWindow.Showing.Select(p => p.ContentView).Where(v => v != null).Reverse());
			}
			lock (Dialog.Showing)
			{
				var dialog = Dialog.Showing.LastOrDefault();
				if (dialog != null)
				{
					roots.Add(dialog.Window.DecorView);
					return roots.ToArray();
				}
			}
			if (Current != null)
			{
				roots.Add(Current.Window.DecorView);
			}
			return roots.ToArray();
		}

		/// <summary>A shown view by its id name ("okButton", or "android:button1" for the platform's).</summary>
		public View Find(string idName)
		{
			int id = IdOf(idName);
			foreach (var root in Roots())
			{
				var v = root.FindViewById(id);
				if (v != null)
				{
					return v;
				}
			}
			throw new DeviceException("no view " + idName + " on screen");
		}

		private static int IdOf(string idName)
		{
			if (idName.StartsWith("android:", StringComparison.Ordinal))
			{
				var f = typeof(Android.Resource.Id).GetFields().FirstOrDefault(x => string.Equals(x.Name, idName.Substring(8), StringComparison.OrdinalIgnoreCase));
				if (f != null)
				{
					return (int)f.GetValue(null);
				}
			}
			int id = ResourceTable.IdOf("id", idName);
			if (id == 0)
			{
				throw new DeviceException("no id " + idName + " in the app");
			}
			return id;
		}

		private static string NameOfId(int id)
		{
			if (id == -1 || id == 0)
			{
				return null;
			}
			var name = ResourceTable.NameOf("id", id);
			if (name != null)
			{
				return name;
			}
			var f = typeof(Android.Resource.Id).GetFields().FirstOrDefault(x => (int)x.GetValue(null) == id);
			return f == null ? "0x" + id.ToString("x") : "android:" + f.Name.ToLowerInvariant();
		}

		/// <summary>A tap: the finger goes down and up on the view; an unhandled touch goes up to its parents.</summary>
		private static void Tap(View view)
		{
			if (!view.IsShown)
			{
				throw new DeviceException("view " + NameOfId(view.Id) + " is not shown");
			}
			for (View v = view; v != null; v = v.Parent as View)
			{
				float x = v.Width / 2f;
				float y = v.Height / 2f;
				if (v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, x, y, Looper.MainLooper.Now)))
				{
					v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, x, y, Looper.MainLooper.Now));
					return;
				}
			}
		}

		/// <summary>A swipe from the left edge to the right edge of the view.</summary>
		private static void Swipe(View view)
		{
			if (!view.IsShown)
			{
				throw new DeviceException("view " + NameOfId(view.Id) + " is not shown");
			}
			float w = view.Width;
			float y = view.Height / 2f;
			long t = Looper.MainLooper.Now;
			view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, 0, y, t));
			for (int i = 1; i <= 4; i++)
			{
				view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Move, w * i / 4, y, t));
			}
			view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, w, y, t));
		}

		private string Row(string[] w)
		{
			var list = Find(Arg(w, 1)) as ViewGroup;
			if (list == null)
			{
				throw new DeviceException(w[1] + " is not a list");
			}
			var rest = Arg(w, 2).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int n = int.Parse(rest[0], CultureInfo.InvariantCulture);
			var adapterView = list as AdapterView;
			if (adapterView != null && adapterView.ChildCount != adapterView.Count)
			{
				adapterView.RefreshRows();
			}
			var row = list.GetChildAt(n);
			if (row == null)
			{
				throw new DeviceException(w[1] + " has no row " + n);
			}
			if (rest.Length > 1)
			{
				var inner = row.FindViewById(IdOf(rest[1]));
				if (inner == null)
				{
					throw new DeviceException("row " + n + " of " + w[1] + " has no " + rest[1]);
				}
				Tap(inner);
			}
			else if (adapterView != null)
			{
				adapterView.PerformItemClick(row, n, adapterView.RawAdapter.GetItemId(n));
			}
			else
			{
				Tap(row);
			}
			return null;
		}

		/// <summary>The back key: an open popup or dialog closes first; else the activity's OnKeyDown (OnBackPressed).</summary>
		private void Back()
		{
			PopupWindow popup;
			lock (PopupWindow.Showing)
			{
				popup = PopupWindow.Showing.LastOrDefault();
			}
			if (popup != null)
			{
				popup.Dismiss();
				return;
			}
			Dialog dialog;
			lock (Dialog.Showing)
			{
				dialog = Dialog.Showing.LastOrDefault();
			}
			if (dialog != null)
			{
				if (dialog.Cancelable)
				{
					dialog.Cancel();
				}
				return;
			}
			if (Current == null)
			{
				throw new DeviceException("no activity");
			}
			Current.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
		}

		/// <summary>
		/// Answers the open dialog (or popup): "ok" or "cancel" press its positive or negative button
		/// (or a button whose id name holds ok / cancel); other text goes into its text field, then ok.
		/// </summary>
		private void Answer(string answer)
		{
			View root;
			lock (Dialog.Showing)
			{
				var dialog = Dialog.Showing.LastOrDefault();
				root = dialog == null ? null : dialog.Window.DecorView;
			}
			if (root == null)
			{
				lock (PopupWindow.Showing)
				{
					var popup = PopupWindow.Showing.LastOrDefault();
					root = popup == null ? null : popup.ContentView;
				}
			}
			if (root == null)
			{
				throw new DeviceException("no dialog is open");
			}
			string which = answer.ToLowerInvariant();
			if (which != "ok" && which != "cancel")
			{
				var field = Descendants(root).OfType<EditText>().FirstOrDefault(v => v.IsShown);
				if (field == null)
				{
					throw new DeviceException("the dialog has no text field");
				}
				field.Text = answer;
				which = "ok";
			}
			int platform = which == "ok" ? Android.Resource.Id.Button1 : Android.Resource.Id.Button2;
			var buttons = Descendants(root).Where(v => v.IsShown && v.Clickable).ToList();
			var button = buttons.FirstOrDefault(v => v.Id == platform)
				?? buttons.FirstOrDefault(v => (NameOfId(v.Id) ?? "").ToLowerInvariant().Contains(which))
				?? (which == "ok" ? buttons.FirstOrDefault(v => (NameOfId(v.Id) ?? "").ToLowerInvariant().Contains("approve") || (NameOfId(v.Id) ?? "").ToLowerInvariant().Contains("confirm")) : null);
			if (button == null)
			{
				throw new DeviceException("the dialog has no " + which + " button");
			}
			Tap(button);
		}

		private static System.Collections.Generic.IEnumerable<View> Descendants(View v)
		{
			yield return v;
			var g = v as ViewGroup;
			if (g != null)
			{
				for (int i = 0; i < g.ChildCount; i++)
				{
					foreach (var d in Descendants(g.GetChildAt(i)))
					{
						yield return d;
					}
				}
			}
		}

		/// <summary>The screen: the current activity's view tree, then open dialogs, popups, the loading title, the last toast and crashes.</summary>
		public string Screen()
		{
			var sb = new StringBuilder();
			Looper.MainLooper.RunAndWait(() =>
			{
				var activity = Current;
				if (activity == null)
				{
					sb.AppendLine(TaskStack.Closed ? "(the app has closed)" : "(no activity)");
				}
				else
				{
					sb.AppendLine("== " + activity.GetType().FullName);
					Print(sb, activity.Window.ContentFrame, 0, true);
				}
				Dialog[] dialogs;
				lock (Dialog.Showing)
				{
					dialogs = Dialog.Showing.ToArray();
				}
				foreach (var d in dialogs)
				{
					sb.AppendLine("-- dialog " + d.GetType().Name + (d.Title == null ? "" : " \"" + d.Title + "\""));
					Print(sb, d.Window.ContentFrame, 1, true);
				}
				PopupWindow[] popups;
				lock (PopupWindow.Showing)
				{
					popups = PopupWindow.Showing.ToArray();
				}
				foreach (var p in popups)
				{
					sb.AppendLine("-- popup");
					if (p.ContentView != null)
					{
						Print(sb, p.ContentView, 1, false);
					}
				}
				if (Acr.UserDialogs.UserDialogsImpl.LoadingTitle != null)
				{
					sb.AppendLine("-- loading \"" + Acr.UserDialogs.UserDialogsImpl.LoadingTitle.Replace("\n", "\\n") + "\"");
				}
				var toast = Toast.Last;
				if (toast != null)
				{
					sb.AppendLine("-- toast \"" + toast.Text + "\"");
					Toast.Last = null;
				}
				var intents = TaskStack.ExternalIntents;
				lock (intents)
				{
					for (; intentsShown < intents.Count; intentsShown++)
					{
						sb.AppendLine("-- intent " + intents[intentsShown].Action);
					}
				}
			});
			var crashes = Looper.MainLooper.Crashes;
			lock (crashes)
			{
				for (; crashesShown < crashes.Count; crashesShown++)
				{
					var e = crashes[crashesShown];
					while ((e is AggregateException || e is TargetInvocationException) && e.InnerException != null)
					{
						e = e.InnerException;
					}
					sb.AppendLine("!! crash " + e.GetType().FullName + ": " + e.Message);
				}
			}
			return sb.ToString();
		}

		private static void Print(StringBuilder sb, View view, int depth, bool skipSelf)
		{
			if (!skipSelf)
			{
				sb.Append(new string(' ', depth * 2)).AppendLine(Describe(view));
				depth++;
				if (view.Visibility == ViewStates.Gone)
				{
					return;
				}
			}
			var group = view as ViewGroup;
			if (group != null)
			{
				for (int i = 0; i < group.ChildCount; i++)
				{
					Print(sb, group.GetChildAt(i), depth, false);
				}
			}
		}

		/// <summary>One line of the screen: class, #id, "text", state.</summary>
		public static string Describe(View view)
		{
			var sb = new StringBuilder(view.GetType().Name);
			string id = NameOfId(view.Id);
			if (id != null)
			{
				sb.Append(" #").Append(id);
			}
			var text = view as TextView;
			if (text != null && !string.IsNullOrEmpty(text.Text))
			{
				sb.Append(" \"").Append(text.Text.Replace("\n", "\\n")).Append('"');
			}
			else if (text is EditText && !string.IsNullOrEmpty(text.Hint))
			{
				sb.Append(" hint=\"").Append(text.Hint).Append('"');
			}
			if (text != null && !string.IsNullOrEmpty(text.Error))
			{
				sb.Append(" error=\"").Append(text.Error).Append('"');
			}
			var web = view as WebView;
			if (web != null && web.Url != null)
			{
				sb.Append(" url=").Append(web.Url);
			}
			var compound = view as CompoundButton;
			if (compound != null)
			{
				sb.Append(compound.Checked ? " [checked]" : " [unchecked]");
			}
			if (view.Visibility == ViewStates.Invisible)
			{
				sb.Append(" [invisible]");
			}
			if (view.Visibility == ViewStates.Gone)
			{
				sb.Append(" [gone]");
			}
			if (!view.Enabled)
			{
				sb.Append(" [disabled]");
			}
			if (view.Alpha < 1f)
			{
				sb.Append(" [alpha ").Append(view.Alpha.ToString("0.##", CultureInfo.InvariantCulture)).Append(']');
			}
			return sb.ToString();
		}
	}

	/// <summary>A command that the device cannot perform (printed, not a crash).</summary>
	public class DeviceException : Exception
	{
		public DeviceException(string message) : base(message)
		{
		}
	}
}
