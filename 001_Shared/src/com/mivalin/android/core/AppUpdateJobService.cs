/*
 * Scheduled Android job that runs an app update only between 02:30 and 03:31 local time.
 * OnStartJob shows a HUD, resolves the updater through MvvmCross, subscribes OnUpdateComplete and
 * starts the update from a localized link. Progress updates the HUD title. On completion the
 * handler hides the HUD, unsubscribes, and calls JobFinished with the updater's result as the
 * reschedule flag.
 */
using System;

using Android.App;
using Android.App.Job;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using com.mivalin.devices.api;
using Shared;

namespace com.mivalin.android.core
{
	[Service(Permission = "android.permission.BIND_JOB_SERVICE")]
	public class AppUpdateJobService : JobService
	{
		JobParameters @params;
		int lastPercent = 0;
		public override bool OnStartJob(JobParameters @params)
		{
			this.@params = @params;

			TimeSpan now = DateTime.Now.TimeOfDay;
			TimeSpan windowStart = new TimeSpan(2, 30, 0);
			TimeSpan windowEnd = new TimeSpan(3, 31, 0);

			// Outside the window, returning false ends the job at once; for example, 02:00 or
			// 03:45 does nothing.
			if (TimeSpan.Compare(now, windowStart) == -1 || TimeSpan.Compare(now, windowEnd) == 1)
			{
				return false;
			}
			Mvx.Resolve<IHud>().Show("Updating...");
			String apkLink = LanguageUtils.LocalizedString("apkLink");

			IAppUpdater appUpdater =  Mvx.Resolve<IAppUpdater>();
			appUpdater.OnComplete += OnUpdateComplete;
			appUpdater.Update(apkLink, PercentChanged);

			// The update goes on after this returns; JobFinished tells the scheduler when it ends.
			return true; // Return true if there might be more work to be done.
		}

		private void OnUpdateComplete(object sender, bool e)
		{
			Mvx.Resolve<IHud>().Hide();
			Mvx.Resolve<IAppUpdater>().OnComplete -= OnUpdateComplete;
			JobFinished(@params, e);
		}

		public override bool OnStopJob(JobParameters @params)
		{
			IAppUpdater appUpdater = Mvx.Resolve<IAppUpdater>();
			appUpdater.OnComplete -= OnUpdateComplete;
			return true;
		}

		void PercentChanged(int percent)
		{
			// The title changes only on a new even percent: 41 is skipped, and 42 is shown.
			if(lastPercent != percent)
            {
				if(percent % 2 == 0)
                {
					Mvx.Resolve<IHud>().SetTitle("Updating\n" + percent + "%");
					lastPercent = percent;
				}
			}
		}
	}
}
