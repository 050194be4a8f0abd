using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.App.Job;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Cirrious.CrossCore;
using com.mivalin.devices.api;

namespace com.mivalin.android.checkpoint
{
	/// <summary>
	/// The app's updater (registered by Setup with the other "Service" types): fetches the package
	/// from its link, a URL or a file (a relative one in the app's files folder), and hands it to the
	/// device's package installer, telling the percent fetched on the UI thread.
	/// </summary>
	public class AppUpdaterService : IAppUpdater
	{
		public const int UpdateJobId = 1;

		public event EventHandler<bool> OnComplete;

		/// <summary>
		/// Schedules the update job every hour, so that it runs once inside its nightly window of
		/// 61 minutes.
		/// </summary>
		public static void Schedule(Context context)
		{
			var job = new JobInfo.Builder(UpdateJobId, new ComponentName(context, typeof(com.mivalin.android.core.AppUpdateJobService)))
				.SetPeriodic(60 * 60 * 1000).Build();
			((JobScheduler)context.GetSystemService(Context.JobSchedulerService)).Schedule(job);
		}

		public void Update(string apkUrl, Action<int> percentChanged)
		{
			var ui = new Handler(Looper.MainLooper);
			Task.Run(() =>
			{
				bool installed = false;
				try
				{
					var uri = new Uri(new Uri(Path.GetFullPath(Application.Context.FilesDir.Path) + "/"), apkUrl);
					var installer = Application.Context.PackageManager.PackageInstaller;
					var session = installer.OpenSession(installer.CreateSession(new PackageInstaller.SessionParams(PackageInstallMode.FullInstall)));
					using (var source = uri.IsFile ? File.OpenRead(uri.LocalPath) : new HttpClient().GetStreamAsync(uri).Result)
					using (var target = session.OpenWrite("package.apk", 0, source.CanSeek ? source.Length : -1))
					{
						var buffer = new byte[8192];
						long done = 0;
						int n;
						while ((n = source.Read(buffer, 0, buffer.Length)) > 0)
						{
							target.Write(buffer, 0, n);
							done += n;
							int percent = source.CanSeek ? (int)(done * 100 / source.Length) : 0;
							ui.Post(() => percentChanged(percent));
						}
					}
					session.Commit(null);
					installed = true;
				}
				catch (Exception e)
				{
					Mvx.Error("The app update failed: " + e.Message);
				}
				ui.Post(() => OnComplete?.Invoke(this, installed));
			});
		}
	}
}
