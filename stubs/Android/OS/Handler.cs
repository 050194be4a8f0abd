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

		public bool Post(Action action)
		{
			looper.Enqueue(action, 0);
			return true;
		}

		public bool PostDelayed(Action action, long delayMillis)
		{
			looper.Enqueue(action, delayMillis);
			return true;
		}
	}
}
