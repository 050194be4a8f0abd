using System;
using System.Collections.Generic;
using System.IO;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Device;
using Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Checkpoint.Tests
{
	/// <summary>
	/// The app on the stand-in device, started from its launcher on a new data folder, as a person
	/// starts it; tests run one device at a time.
	/// </summary>
	public sealed class Phone : IDisposable, IMvxViewDispatcher
	{
		private IMvxViewDispatcher dispatcher;

		public Host Host { get; private set; }
		public string DataDir { get; private set; }

		/// <summary>The view models that the app has asked to show since Record, oldest first.</summary>
		public List<Type> Shown { get; } = new List<Type>();

		public Phone(string dataDir = null)
		{
			DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "checkpoint-" + Guid.NewGuid().ToString("N"));
			// A new process: the app's static state starts anew (in this process it would outlive the device).
			AppManager.instance = (AppManager)Activator.CreateInstance(typeof(AppManager), true);
			Host = Host.Start(DataDir);
		}

		/// <summary>A new start of the app on the same device.</summary>
		public Phone Restart()
		{
			Host.Stop();
			return new Phone(DataDir);
		}

		public string Run(params string[] commands)
		{
			string screen = null;
			foreach (var command in commands)
			{
				screen = Host.Run(command);
			}
			return screen;
		}

		/// <summary>Approves the EULA on a first start and waits for the home screen.</summary>
		public string SignIn()
		{
			Run("wait 1500", "tap eulaApproveBtn");
			return Until("wait 2000", screen => Activity == "MainActivity");
		}

		/// <summary>Quick taps on a view, as the hidden gestures need (nine within 1.5 s).</summary>
		public string Taps(string id, int count)
		{
			Host.MainLooper.RunAndWait(() =>
			{
				var view = Host.Find(id);
				for (int i = 0; i < count; i++)
				{
					view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, 0, 0, 0));
					view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, 0, 0, 0));
				}
			});
			return Run("show");
		}

		/// <summary>
		/// Runs the command, then waits until the screen meets the condition: work on the device's
		/// worker threads takes a moment of real time.
		/// </summary>
		public string Until(string command, Func<string, bool> condition)
		{
			string screen = Run(command);
			for (int i = 0; i < 150 && !condition(screen); i++)
			{
				System.Threading.Thread.Sleep(100);
				screen = Run("wait 100");
			}
			return screen;
		}

		/// <summary>Records the view models that the app shows from now on, on their way to the device.</summary>
		public void Record()
		{
			dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
			Mvx.RegisterSingleton<IMvxViewDispatcher>(this);
		}

		public bool ShowViewModel(MvxViewModelRequest request)
		{
			Shown.Add(request.ViewModelType);
			return dispatcher.ShowViewModel(request);
		}

		public bool RequestMainThreadAction(Action action)
		{
			return dispatcher.RequestMainThreadAction(action);
		}

		public string Activity
		{
			get { return Host.Current == null ? null : Host.Current.GetType().Name; }
		}

		public void Dispose()
		{
			Host.Stop();
		}
	}
}
