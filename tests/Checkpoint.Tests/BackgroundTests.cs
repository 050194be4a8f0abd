using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content.PM;
using Cirrious.CrossCore;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>The app's background services: the charger listener and the nightly update job.</summary>
	public sealed class BackgroundTests : IDisposable
	{
		private const string Hour = "wait 3600000";
		private readonly Phone phone = new Phone();
		private readonly string zone = Environment.GetEnvironmentVariable("TZ");

		[Fact]
		public void DockingAndUndockingReachTheChargerListener()
		{
			var charger = Mvx.Resolve<IChargerListener>();
			int entered = 0, released = 0;
			charger.OnEntered += (s, e) => entered++;
			charger.OnReleased += (s, e) => released++;
			Assert.False(charger.IsCharging());
			phone.Run("charger on");
			Assert.Equal(1, entered);
			Assert.True(charger.IsCharging());
			phone.Run("charger off");
			Assert.Equal(1, released);
			Assert.False(charger.IsCharging());
		}

		[Fact]
		public void TheUpdateJobInstallsThePackageInsideItsNightlyWindow()
		{
			var package = Enumerable.Range(0, 100000).Select(i => (byte)i).ToArray();
			File.WriteAllBytes(Path.Combine(Android.App.Application.Context.FilesDir.Path, "app.apk"), package);
			int installed = PackageInstaller.Installed.Count;
			LocalHour(DateTime.UtcNow.Minute >= 30 ? 2 : 3);
			phone.Run(Hour);
			Assert.DoesNotContain("Updating", Until(() => PackageInstaller.Installed.Count > installed));
			Assert.Equal(installed + 1, PackageInstaller.Installed.Count);
			Assert.Equal(package, PackageInstaller.Installed.Last());
		}

		[Fact]
		public void TheUpdateJobDoesNothingOutsideItsWindow()
		{
			File.WriteAllBytes(Path.Combine(Android.App.Application.Context.FilesDir.Path, "app.apk"), new byte[10]);
			int installed = PackageInstaller.Installed.Count;
			LocalHour(12);
			phone.Run(Hour, Hour);
			Assert.Equal(installed, PackageInstaller.Installed.Count);
		}

		[Fact]
		public void AMissingPackageInstallsNothingAndHidesTheProgress()
		{
			int installed = PackageInstaller.Installed.Count;
			LocalHour(DateTime.UtcNow.Minute >= 30 ? 2 : 3);
			phone.Run(Hour);
			Assert.DoesNotContain("Updating", Until(() => !phone.Run("show").Contains("Updating")));
			Assert.Equal(installed, PackageInstaller.Installed.Count);
		}

		/// <summary>The screen once the condition holds (or after 5 s).</summary>
		private string Until(Func<bool> condition)
		{
			for (int i = 0; i < 250 && !condition(); i++)
			{
				Thread.Sleep(20);
			}
			return phone.Run("show");
		}

		/// <summary>Sets the local time zone so that the clock's hour is the given one (until the test ends).</summary>
		private static void LocalHour(int hour)
		{
			int offset = ((hour - DateTime.UtcNow.Hour) % 24 + 36) % 24 - 12;
			Environment.SetEnvironmentVariable("TZ", offset == 0 ? "Etc/UTC" : "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
			TimeZoneInfo.ClearCachedData();
			Assert.Equal(hour, DateTime.Now.Hour);
		}

		public void Dispose()
		{
			phone.Dispose();
			Environment.SetEnvironmentVariable("TZ", zone);
			TimeZoneInfo.ClearCachedData();
		}
	}
}
