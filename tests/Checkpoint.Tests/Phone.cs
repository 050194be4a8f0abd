using System;
using System.IO;
using Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Checkpoint.Tests
{
	/// <summary>
	/// The app on the stand-in device, started from its launcher on a new data folder, as a person
	/// starts it; tests run one device at a time.
	/// </summary>
	public sealed class Phone : IDisposable
	{
		public Host Host { get; private set; }
		public string DataDir { get; private set; }

		public Phone(string dataDir = null)
		{
			DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "checkpoint-" + Guid.NewGuid().ToString("N"));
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

		/// <summary>
		/// Runs the command, then waits until the screen meets the condition: work on the device's
		/// worker threads takes a moment of real time.
		/// </summary>
		public string Until(string command, Func<string, bool> condition)
		{
			string screen = Run(command);
			for (int i = 0; i < 40 && !condition(screen); i++)
			{
				System.Threading.Thread.Sleep(100);
				screen = Run("wait 100");
			}
			return screen;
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
