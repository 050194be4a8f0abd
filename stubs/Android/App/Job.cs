// Stand-in of Android.App.Job (JobScheduler, JobInfo, JobService, JobParameters): the device's job
// scheduler, which starts a scheduled job's service on the UI thread when its time comes on the virtual clock.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App.Job
{
	/// <summary>A job: its id, the service that runs it and its period (0 for a job that runs once).</summary>
	public class JobInfo : Java.Lang.Object
	{
		public int Id { get; private set; }
		public ComponentName Service { get; private set; }
		public long IntervalMillis { get; private set; }

		/// <summary>Builds a job.</summary>
		public class Builder : Java.Lang.Object
		{
			private readonly JobInfo job = new JobInfo();

			public Builder(int jobId, ComponentName jobService)
			{
				job.Id = jobId;
				job.Service = jobService;
			}

			public Builder SetPeriodic(long intervalMillis)
			{
				job.IntervalMillis = intervalMillis;
				return this;
			}

			public JobInfo Build()
			{
				return job;
			}
		}
	}

	/// <summary>What a running job is told about itself.</summary>
	public class JobParameters : Java.Lang.Object
	{
		internal JobParameters(int jobId)
		{
			JobId = jobId;
		}

		public int JobId { get; private set; }
	}

	/// <summary>The service that does a job's work; OnStartJob runs on the UI thread.</summary>
	public abstract class JobService : ContextWrapper
	{
		public abstract bool OnStartJob(JobParameters @params);

		public abstract bool OnStopJob(JobParameters @params);

		/// <summary>Tells the scheduler that the job's work has ended.</summary>
		public void JobFinished(JobParameters @params, bool wantsReschedule)
		{
			JobScheduler.Instance.Finished(@params.JobId, wantsReschedule);
		}
	}

	/// <summary>
	/// The device's job scheduler: a periodic job's service starts at the end of each period of the
	/// virtual clock, a one-off job's at once; scheduling a job id again replaces that job.
	/// </summary>
	public class JobScheduler : Java.Lang.Object
	{
		public const int ResultSuccess = 1;
		internal static readonly JobScheduler Instance = new JobScheduler();
		private readonly Dictionary<int, JobInfo> jobs = new Dictionary<int, JobInfo>();

		static JobScheduler()
		{
			DeviceProcess.OnStart(() => { lock (Instance.jobs) { Instance.jobs.Clear(); } });
		}

		public int Schedule(JobInfo job)
		{
			lock (jobs)
			{
				jobs[job.Id] = job;
			}
			Post(job);
			return ResultSuccess;
		}

		private void Post(JobInfo job)
		{
			new Handler(Looper.MainLooper).PostDelayed(() =>
			{
				lock (jobs)
				{
					JobInfo current;
					if (!jobs.TryGetValue(job.Id, out current) || current != job)
					{
						return;
					}
				}
				if (job.IntervalMillis > 0)
				{
					Post(job);
				}
				var service = (JobService)Activator.CreateInstance(job.Service.Type);
				service.OnStartJob(new JobParameters(job.Id));
			}, job.IntervalMillis);
		}

		/// <summary>A one-off job that has ended and does not ask to run again is forgotten.</summary>
		internal void Finished(int jobId, bool wantsReschedule)
		{
			lock (jobs)
			{
				JobInfo job;
				if (!wantsReschedule && jobs.TryGetValue(jobId, out job) && job.IntervalMillis == 0)
				{
					jobs.Remove(jobId);
				}
			}
		}
	}
}
