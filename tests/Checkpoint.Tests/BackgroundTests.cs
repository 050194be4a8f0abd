/*
 * Tests the nightly update job by writing a package to the app's files folder as app.apk, moving
 * the process time zone so the local hour falls inside or outside the job's window, and then
 * waiting in steps of one device hour. PackageInstaller.Installed lives on between tests, so each
 * test checks its count or its last entry. Dispose puts back the TZ captured at construction.
 */
using System;
using System.IO;
using System.Linq;
using Android.Content.PM;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>The app's nightly update job.</summary>
	public sealed class BackgroundTests : IDisposable
	{
		/// <summary>
		/// 3600000 ms is one hour: 60 × 60 × 1000.
		/// </summary>
		private const string Hour = "wait 3600000";
		private readonly Phone phone = new Phone();
		private readonly string zone = Environment.GetEnvironmentVariable("TZ");

		[Fact]
		public void TheUpdateJobInstallsThePackageInsideItsNightlyWindowAndShowsItsProgress()
		{
			var package = Enumerable.Range(0, 100000).Select(i => (byte)i).ToArray();
			File.WriteAllBytes(Path.Combine(Android.App.Application.Context.FilesDir.Path, "app.apk"), package);
			LocalHour(DateTime.UtcNow.Minute >= 30 ? 2 : 3);
			lock (PackageInstaller.Installed)
			{
				// The installer waits here with the whole package fetched.
				Assert.Contains("-- loading \"Updating\\n100%\"", phone.Until(Hour, s => s.Contains("100%")));
			}
			Assert.DoesNotContain("-- loading", phone.Until("show", s => !s.Contains("-- loading")));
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
			Assert.DoesNotContain("-- loading", phone.Until(Hour, s => !s.Contains("-- loading")));
			Assert.Equal(installed, PackageInstaller.Installed.Count);
		}

		/// <summary>Sets the local time zone so that the clock's hour is the given one (until the test ends).</summary>
		private static void LocalHour(int hour)
		{
			// The offset stays in -12..11, and the +36 undoes C#'s negative remainder. Example:
			// hour 3 at UTC hour 20 gives ((3 - 20) % 24 + 36) % 24 - 12 = 7.
			int offset = ((hour - DateTime.UtcNow.Hour) % 24 + 36) % 24 - 12;
			// Etc/GMT names carry the opposite sign, so Etc/GMT-7 is seven hours ahead of UTC: 20
			// + 7 wraps to 3.
			Environment.SetEnvironmentVariable("TZ", offset == 0 ? "Etc/UTC" : "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
			// Without clearing, TimeZoneInfo.Local keeps the zone it read before.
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
