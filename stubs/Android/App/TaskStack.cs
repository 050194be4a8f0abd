// Part of the device's stand-in of Android's activity manager: the app's task, a stack of
// activities that StartActivity pushes and Finish pops, run in Android's lifecycle order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;

namespace Android.App
{
	/// <summary>
	/// The app's task: a stack of activities. Starting and finishing are posted to the UI thread, as
	/// on Android; the lifecycle runs there in Android's order.
	/// </summary>
	public static class TaskStack
	{
		private static readonly List<Activity> stack = new List<Activity>();

		/// <summary>Raised on the UI thread whenever the top activity changes (or becomes null).</summary>
		public static event EventHandler TopChanged;

		/// <summary>The intents that no activity of the app handles (sharing, choosers), newest last.</summary>
		public static readonly List<Intent> ExternalIntents = new List<Intent>();

		/// <summary>The activities, bottom first.</summary>
		public static IList<Activity> Activities
		{
			get { lock (stack) { return stack.ToArray(); } }
		}

		/// <summary>The activity on top, or null.</summary>
		public static Activity Top
		{
			get { lock (stack) { return stack.Count == 0 ? null : stack[stack.Count - 1]; } }
		}

		/// <summary>True once an activity has run and the stack has become empty: the app has closed.</summary>
		public static bool Closed { get; private set; }

		/// <summary>Forgets every activity (a new process).</summary>
		public static void Reset()
		{
			lock (stack)
			{
				stack.Clear();
				ExternalIntents.Clear();
			}
			Closed = false;
			TopChanged = null;
		}

		/// <summary>Posts the start of the intent's activity (or records an external intent).</summary>
		public static void Start(Intent intent, Context from)
		{
			if (intent.Component == null)
			{
				lock (stack)
				{
					ExternalIntents.Add(intent);
				}
				return;
			}
			new Handler(Looper.MainLooper).Post(() => Launch(intent));
		}

		private static ActivityAttribute AttributeOf(Activity a)
		{
			return a.GetType().GetCustomAttribute<ActivityAttribute>(false);
		}

		private static void Launch(Intent intent)
		{
			var prev = Top;
			if ((intent.Flags & ActivityFlags.ClearTask) != 0)
			{
				FinishAll();
			}
			if (prev != null && prev.State == ActivityState.Resumed)
			{
				prev.PerformPause();
			}
			var activity = (Activity)Activator.CreateInstance(intent.Component.Type);
			activity.Intent = intent;
			lock (stack)
			{
				stack.Add(activity);
				Closed = false;
			}
			RaiseTopChanged();
			activity.PerformCreate();
			if (!activity.IsFinishing)
			{
				activity.PerformStart();
				activity.PerformPostCreate();
			}
			if (!activity.IsFinishing && Top == activity)
			{
				activity.PerformResume();
			}
			if (prev != null && prev.State == ActivityState.Paused && Contains(prev))
			{
				var attr = AttributeOf(prev);
				if (attr != null && attr.NoHistory)
				{
					prev.Finish();
				}
				else
				{
					prev.PerformStop();
				}
			}
		}

		private static bool Contains(Activity a)
		{
			lock (stack)
			{
				return stack.Contains(a);
			}
		}

		/// <summary>Posts the removal of a finishing activity.</summary>
		internal static void Remove(Activity activity)
		{
			new Handler(Looper.MainLooper).Post(() => Destroy(activity));
		}

		/// <summary>Finishes every activity of the task.</summary>
		internal static void FinishAll()
		{
			foreach (var a in Activities.Reverse())
			{
				a.Finish();
			}
		}

		private static void Destroy(Activity activity)
		{
			bool wasTop;
			lock (stack)
			{
				if (!stack.Contains(activity))
				{
					return;
				}
				wasTop = stack[stack.Count - 1] == activity;
			}
			if (activity.State == ActivityState.Resumed)
			{
				activity.PerformPause();
			}
			Activity below;
			lock (stack)
			{
				stack.Remove(activity);
				below = stack.Count == 0 ? null : stack[stack.Count - 1];
				if (stack.Count == 0)
				{
					Closed = true;
				}
			}
			if (wasTop)
			{
				RaiseTopChanged();
			}
			if (wasTop && below != null && !below.IsFinishing && below.State != ActivityState.Resumed)
			{
				if (below.State == ActivityState.Stopped)
				{
					below.PerformRestart();
					below.PerformStart();
				}
				below.PerformResume();
			}
			if (activity.State == ActivityState.Started || activity.State == ActivityState.Paused)
			{
				activity.PerformStop();
			}
			activity.PerformDestroy();
		}

		private static void RaiseTopChanged()
		{
			var h = TopChanged;
			if (h != null)
			{
				h(null, EventArgs.Empty);
			}
		}
	}
}
