// Stand-in of Android.OS.Handler: posts actions to a looper (the UI thread by default).
using System;

namespace Android.OS
{
	/// <summary>Posts actions, at once or after a delay on the virtual clock, to its looper.</summary>
	public class Handler : Java.Lang.Object
	{
		private readonly Looper looper;

		public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper)
		{
		}

		public Handler(Looper looper)
		{
			this.looper = looper ?? Looper.MainLooper;
		}

		public Looper Looper
		{
			get { return looper; }
		}

		public bool Post(Action action)
		{
			looper.Enqueue(action, 0, this);
			return true;
		}

		public bool Post(Java.Lang.IRunnable runnable)
		{
			return Post(runnable.Run);
		}

		public bool PostDelayed(Action action, long delayMillis)
		{
			looper.Enqueue(action, delayMillis, this);
			return true;
		}

		public bool PostDelayed(Java.Lang.IRunnable runnable, long delayMillis)
		{
			return PostDelayed(runnable.Run, delayMillis);
		}

	}
}
