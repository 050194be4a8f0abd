// Stand-in of Android.App.Application: the app's process-wide context.
using System.Threading;

namespace Android.App
{
	/// <summary>The running app; Application.Context is its context.</summary>
	public class Application : Android.Content.ContextWrapper
	{
		private static Application current;

		public Application()
		{
		}

		/// <summary>The application context of the running app.</summary>
		public static Android.Content.Context Context
		{
			get { return current; }
		}

		/// <summary>Makes app the running application (called by the device when the process starts).</summary>
		public static void SetCurrent(Application app)
		{
			current = app;
		}

		public virtual void OnCreate()
		{
		}
	}

	/// <summary>Posts continuations to the UI thread's looper.</summary>
	internal class LooperSynchronizationContext : SynchronizationContext
	{
		public static readonly LooperSynchronizationContext Instance = new LooperSynchronizationContext();

		public override void Post(SendOrPostCallback d, object state)
		{
			new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => d(state));
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			Android.OS.Looper.MainLooper.RunAndWait(() => d(state));
		}
	}
}
