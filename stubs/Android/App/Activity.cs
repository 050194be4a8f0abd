// Stand-in of Android.App.Activity: a screen with a window, a content view and Android's
// lifecycle, run by the task stack on the UI thread.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
	/// <summary>Where an activity is in its lifecycle.</summary>
	public enum ActivityState
	{
		Initialized,
		Created,
		Started,
		Resumed,
		Paused,
		Stopped,
		Destroyed
	}

	/// <summary>A screen of the app: its window, content view, intent and lifecycle callbacks.</summary>
	public class Activity : ContextThemeWrapper
	{
		private Window window;

		public Activity()
		{
		}

		/// <summary>Where the activity is in its lifecycle.</summary>
		public ActivityState State { get; internal set; }

		public Intent Intent { get; set; }

		public bool IsFinishing { get; internal set; }

		public Window Window
		{
			get
			{
				if (window == null)
				{
					window = new Window(this);
				}
				return window;
			}
		}

		public IWindowManager WindowManager
		{
			get { return WindowManagerImpl.Instance; }
		}

		public LayoutInflater LayoutInflater
		{
			get { return new LayoutInflater(this); }
		}

		public string LocalClassName
		{
			get { return GetType().FullName; }
		}

		public View CurrentFocus
		{
			get { return null; }
		}

		public virtual void SetContentView(int layoutResID)
		{
			Window.ContentFrame.RemoveAllViews();
			LayoutInflater.Inflate(layoutResID, Window.ContentFrame, true);
		}

		public View FindViewById(int id)
		{
			return Window.FindViewById(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)Window.FindViewById(id);
		}

		/// <summary>Runs the action on the UI thread: at once when called there, else posted.</summary>
		public void RunOnUiThread(Action action)
		{
			var looper = Looper.MainLooper;
			if (looper.IsCurrentThread)
			{
				action();
			}
			else
			{
				new Handler(looper).Post(action);
			}
		}

		/// <summary>Closes this activity: it is paused, stopped and destroyed, and the one below resumes.</summary>
		public virtual void Finish()
		{
			if (IsFinishing)
			{
				return;
			}
			IsFinishing = true;
			TaskStack.Remove(this);
		}

		/// <summary>Closes this activity and every one below it in the task.</summary>
		public void FinishAffinity()
		{
			TaskStack.FinishAll();
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			if (keyCode == Keycode.Back)
			{
				OnBackPressed();
				return true;
			}
			return false;
		}

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
		{
		}

		/// <summary>The device grants every permission; the answer comes back on the UI thread.</summary>
		public void RequestPermissions(string[] permissions, int requestCode)
		{
			var results = Array.ConvertAll(permissions, p => Permission.Granted);
			new Handler(Looper.MainLooper).Post(() => OnRequestPermissionsResult(requestCode, permissions, results));
		}

		public virtual void OnWindowFocusChanged(bool hasFocus)
		{
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnPostCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnRestart()
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnPostResume()
		{
		}

		protected virtual void OnPause()
		{
		}

		protected virtual void OnStop()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		internal void PerformCreate()
		{
			State = ActivityState.Created;
			OnCreate(null);
		}

		internal void PerformStart()
		{
			OnStart();
			State = ActivityState.Started;
		}

		internal void PerformPostCreate()
		{
			OnPostCreate(null);
		}

		internal void PerformRestart()
		{
			OnRestart();
		}

		internal void PerformResume()
		{
			OnResume();
			State = ActivityState.Resumed;
			OnPostResume();
			OnWindowFocusChanged(true);
		}

		internal void PerformPause()
		{
			OnPause();
			State = ActivityState.Paused;
		}

		internal void PerformStop()
		{
			OnStop();
			State = ActivityState.Stopped;
		}

		internal void PerformDestroy()
		{
			OnDestroy();
			State = ActivityState.Destroyed;
		}
	}
}
