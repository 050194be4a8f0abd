// Stand-in of Android.OS.CountDownTimer: ticks and finishes on the UI thread by the virtual clock.
namespace Android.OS
{
	/// <summary>Counts down on the UI thread: OnTick every interval, then OnFinish.</summary>
	public abstract class CountDownTimer : Java.Lang.Object
	{
		private readonly long millisInFuture;
		private readonly long interval;
		private readonly Handler handler = new Handler(Looper.MainLooper);
		private int generation;

		protected CountDownTimer(long millisInFuture, long countDownInterval)
		{
			this.millisInFuture = millisInFuture;
			interval = countDownInterval <= 0 ? millisInFuture : countDownInterval;
		}

		public abstract void OnTick(long millisUntilFinished);

		public abstract void OnFinish();

		public CountDownTimer Start()
		{
			int run = ++generation;
			long left = millisInFuture;
			handler.Post(() => Step(run, left));
			return this;
		}

		public void Cancel()
		{
			generation++;
		}

		private void Step(int run, long left)
		{
			if (run != generation)
			{
				return;
			}
			if (left <= 0)
			{
				OnFinish();
				return;
			}
			OnTick(left);
			long wait = System.Math.Min(interval, left);
			handler.PostDelayed(() => Step(run, left - wait), wait);
		}
	}
}
