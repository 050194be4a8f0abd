/*
 * Tests the app's start: the EULA on the splash, the device's sign-in, its stored device id, the
 * language switch and closing with back or exit. Most tests use a fresh Phone in a using block;
 * Restart starts the app again after an earlier phone, and the tests check what carries over, such
 * as the device id and the accepted EULA. The last test edits the demo's appUser.json and restores
 * it in a finally block.
 */
using System.IO;
using Android.App;
using Android.Content;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>
	/// The start: the splash screen, its EULA and the device's sign-in with the demo.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void FirstStartShowsTheEulaAndApprovingSignsTheDeviceIn()
		{
			using (var phone = new Phone())
			{
				// The 1.5-second wait lets the splash bring up the German EULA.
				var screen = phone.Run("wait 1500");
				Assert.Contains("url=file:///android_asset/eula_de.html", screen);
				Assert.Contains("#eulaApproveBtn \"Akzeptieren\"", screen);

				phone.Run("tap eulaApproveBtn", "wait 2000");

				Assert.Equal("MainActivity", phone.Activity);
				// The device id stored under "id" in the "UUID" preferences must be the signed-in
				// app user's uuid, and the app user gets id 1001.
				var uuid = Application.Context.GetSharedPreferences("UUID", FileCreationMode.Private).GetString("id", null);
				Assert.Equal(uuid, AppManager.instance.appUser.uuid);
				Assert.Equal(1001, AppManager.instance.appUser.id);
				Assert.True(Application.Context.GetSharedPreferences("EULA", FileCreationMode.Private).GetBoolean("agree", false));
			}
		}

		[Fact]
		public void ExitOnTheEulaClosesTheApp()
		{
			using (var phone = new Phone())
			{
				var screen = phone.Run("wait 1500", "tap eulaExitBtn");

				Assert.Contains("(the app has closed)", screen);
			}
		}

		[Fact]
		public void SecondStartSignsInWithoutTheEulaAndWithTheSameDeviceId()
		{
			// The first phone is not disposed; Restart gives the second phone, which the using
			// block releases.
			var first = new Phone();
			first.SignIn();
			var uuid = AppManager.instance.appUser.uuid;

			using (var second = first.Restart())
			{
				// With the EULA already accepted, the second start shows no EULA and reaches
				// MainActivity with the same uuid.
				Assert.DoesNotContain("eulaWebView", second.Run("wait 1500"));
				second.Run("wait 1000");

				Assert.Equal("MainActivity", second.Activity);
				Assert.Equal(uuid, AppManager.instance.appUser.uuid);
			}
		}

		[Fact]
		public void LanguageButtonSwitchesTheEulaPageAndTexts()
		{
			using (var phone = new Phone())
			{
				var screen = phone.Run("wait 1500", "tap chkState");

				Assert.Contains("url=file:///android_asset/eula_en.html", screen);
				Assert.Contains("#eulaApproveBtn \"Accept\"", screen);
				Assert.Contains("#eulaExitBtn \"Exit\"", screen);

				screen = phone.Run("tap chkState");
				Assert.Contains("url=file:///android_asset/eula_de.html", screen);
			}
		}

		[Fact]
		public void BackOnceOnTheSplashAsksToPressAgainAndTwiceQuicklyCloses()
		{
			using (var phone = new Phone())
			{
				phone.Run("wait 1500", "tap eulaApproveBtn");

				var screen = phone.Run("back");
				Assert.Contains("-- toast \"Zum Beenden erneut Zurück drücken\"", screen);
				Assert.Equal("SplashScreenView", phone.Activity);

				Assert.Contains("(the app has closed)", phone.Run("back"));
			}
		}

		[Fact]
		public void TheSplashDoesNotMoveOnOnceTheAppClosedOrItOpenedTheSettings()
		{
			var first = new Phone();
			first.SignIn();

			var second = first.Restart();
			second.Run("back", "back");
			// After two backs close the app, waiting 2.5 seconds shows that the splash does not
			// navigate any further.
			Assert.Contains("(the app has closed)", second.Run("wait 2500"));

			using (var third = second.Restart())
			{
				third.Taps("splashImageView", 9);
				Assert.Equal("SettingsView", third.Activity);
				// Once the gesture has opened the settings, the splash's later step does not leave
				// them.
				third.Run("wait 2500");
				Assert.Equal("SettingsView", third.Activity);
			}
		}

		[Fact]
		public void AnAppBelowTheDemosMinimumVersionIsAskedToUpdateCancelClosesAndOkOpensTheMarket()
		{
			var data = Path.Combine(Path.GetDirectoryName(typeof(SplashScreenViewModel).Assembly.Location), "Assets", "demo", "appUser.json");
			var shipped = File.ReadAllText(data);
			// Raising the demo's minAppVersion from 1.0 to 1.1 makes the running app too old.
			File.WriteAllText(data, shipped.Replace("\"minAppVersion\": \"1.0\"", "\"minAppVersion\": \"1.1\""));
			try
			{
				var first = new Phone();
				first.Run("wait 1500", "tap eulaApproveBtn");
				// Until with "wait 100" waits for the update dialog, whose German title is "Update
				// nötig".
				Assert.Contains("#dialogTitle \"Update nötig\"", first.Until("wait 100", screen => screen.Contains("dialogTitle")));
				Assert.Contains("(the app has closed)", first.Run("answer cancel"));

				using (var second = first.Restart())
				{
					second.Until("wait 100", screen => screen.Contains("dialogTitle"));
					// OK sends a VIEW intent, and the last external intent's data is the localized
					// marketUrl.
					Assert.Contains("-- intent android.intent.action.VIEW", second.Run("answer ok"));
					Assert.Equal("MarketView", second.Activity);
					Assert.Equal(LanguageUtils.LocalizedString("marketUrl"), TaskStack.ExternalIntents[TaskStack.ExternalIntents.Count - 1].Data.ToString());
				}
			}
			finally
			{
				// The shipped file is put back even when an assert fails, so later tests see the
				// 1.0 minimum again.
				File.WriteAllText(data, shipped);
			}
		}
	}
}
