/*
 * Tests the sampler view models by loading them through MvvmCross's view model loader instead of
 * through screens. Each test drives their commands on the device's main looper and checks
 * AppManager.instance, the view models' properties and phone.Shown, the view model types the phone
 * recorded as shown. Ui waits for the view model's IsSearching to drop before reading the screen,
 * so the asserts that follow see the finished request. Each test gets its own Phone, and the
 * constructor leaves AppManager.instance in the same starting state every time; Dispose releases
 * the phone.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>
	/// The sampler's view models as the app's Setup joins them (their screens are not in this app):
	/// the navigations that they ask for are recorded on the way to the view dispatcher.
	/// </summary>
	public sealed class SamplerTests : IDisposable
	{
		private readonly Phone phone = new Phone();

		/// <summary>
		/// The state is seeded after SignIn and Record, so these values are what each test starts
		/// from: sampler 1, no item sample response and a barcode that the weight screen resolves
		/// to a known item.
		/// </summary>
		public SamplerTests()
		{
			phone.SignIn();
			phone.Record();
			AppManager.instance.sampler = new User { id = 1, userName = "dana" };
			AppManager.instance.itemSampleResponse = null;
			AppManager.instance.LastScanned = "7290000000017";
		}

		private T Open<T>() where T : IMvxViewModel
		{
			// The request carries no parameters (null), and the loader builds the view model as
			// MvvmCross would for a navigation before the result is cast to T.
			return (T)MvxViewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(T), null));
		}

		/// <summary>Runs the action on the UI thread, then the device's command; the screen once the view model's request has ended.</summary>
		private string Ui(BaseViewModel viewModel, Action action, string command = "show")
		{
			if (action != null)
			{
				// RunAndWait returns only after the action has run on the main looper, so commands
				// that touch bound state run on the UI thread and have started their request
				// before the wait below.
				phone.Host.MainLooper.RunAndWait(action);
			}
			// The predicate ignores the screen text and checks only the view model, so the final
			// "show" comes after the request started by the action has ended.
			phone.Until(command, s => !viewModel.IsSearching);
			return phone.Run("show");
		}

		private static string Text(string key)
		{
			return LanguageUtils.LocalizedString(key);
		}

		[Fact]
		public void ASamplerSignsInAndWeighsSamplesOfAnItem()
		{
			var main = Open<GarnonoMainViewModel>();
			Ui(main, () => main.signIn(new User { userName = "omer" }));
			// Signing in as "omer" leaves sampler id 2 instead of the seeded 1, so the sign-in
			// replaced the sampler.
			Assert.Equal(2, AppManager.instance.sampler.id);
			Assert.Contains(typeof(GarnonoScanViewModel), phone.Shown);

			var weight = Open<GarnonoWeightViewModel>();
			// Keys 1, 2 and 5 build the entry 125; after Add it becomes LastItemWeight and
			// ItemWeight is back to "0".
			Ui(weight, () => { weight.KeyPadClick.Execute("1"); weight.KeyPadClick.Execute("2"); weight.KeyPadClick.Execute("5"); weight.Add.Execute(); });
			// Item 501 is looked up from the LastScanned barcode set in the constructor;
			// AnUnknownItemIsNotFound sets "123" instead and gets Title_92001.
			Assert.Equal("501", AppManager.instance.itemSampleResponse.itemId);
			Assert.Equal("Tomatoes", weight.ItemDesc);
			Assert.Equal(1, weight.NumberOfSamples);
			Assert.Equal("125", weight.LastItemWeight);
			Assert.Equal("0", weight.ItemWeight);

			Ui(weight, () => weight.AddManualWeight.Execute());
			// No UI action here: the device command answers the prompt that AddManualWeight opened
			// with 99.5.
			Ui(weight, null, "answer 99.5");
			Assert.Equal(2, weight.NumberOfSamples);
			Assert.Equal("99.5", weight.LastItemWeight);
			// samples[1] is the second sample, taken after the sign-in, so it carries sampler 2.
			Assert.Equal(2, AppManager.instance.itemSampleResponse.samples[1].samplerId);

			// DeleteLast drops the 99.5 sample, so the count goes from 2 to 1 and the last weight
			// is the earlier 125 again.
			Ui(weight, () => weight.DeleteLast.Execute());
			Assert.Equal(1, weight.NumberOfSamples);
			Assert.Equal("125", weight.LastItemWeight);
		}

		[Fact]
		public void TheSettingsOpenWithTheSamplersPasswordAndAWrongOneIsAskedAgain()
		{
			var main = Open<GarnonoMainViewModel>();
			// GoSettings asks for a password (Title_30001); 5678 is refused with Title_30002 and
			// only 1234 opens the settings.
			Assert.Contains(Text("Title_30001"), Ui(main, () => main.GoSettings.Execute()));
			Assert.Contains(Text("Title_30002"), Ui(main, null, "answer 5678"));
			Assert.DoesNotContain(typeof(GarnonoSettingsViewModel), phone.Shown);
			Ui(main, null, "answer 1234");
			Assert.Contains(typeof(GarnonoSettingsViewModel), phone.Shown);

			// Without a sampler even 1234 is refused, so the password is checked against the
			// signed-in sampler.
			AppManager.instance.sampler = null;
			Ui(main, () => main.GoSettings.Execute());
			Assert.Contains(Text("Title_30002"), Ui(main, null, "answer 1234"));
		}

		[Fact]
		public void AnIllegalOrNoWeightIsRefusedWithItsPopup()
		{
			var weight = Open<GarnonoWeightViewModel>();
			// Two dots make an illegal entry (Title_92003); after "ok", C clears the entry so Add
			// has no weight at all (Title_92004).
			Assert.Contains(Text("Title_92003"), Ui(weight, () => { weight.KeyPadClick.Execute("."); weight.KeyPadClick.Execute("."); weight.Add.Execute(); }));
			phone.Run("answer ok");
			Assert.Contains(Text("Title_92004"), Ui(weight, () => { weight.KeyPadClick.Execute("C"); weight.Add.Execute(); }));
			Assert.Null(AppManager.instance.itemSampleResponse);
		}

		[Fact]
		public void AnUnknownItemIsNotFound()
		{
			AppManager.instance.LastScanned = "123";
			var weight = Open<GarnonoWeightViewModel>();
			Assert.Contains(Text("Title_92001"), Ui(weight, () => { weight.KeyPadClick.Execute("5"); weight.Add.Execute(); }));
		}

		[Fact]
		public void TheSplashSignsTheDeviceInAndAnOutdatedVersionOffersTheMarket()
		{
			var splash = Open<GarnonoSplashScreenViewModel>();
			Ui(splash, () => splash.signIn(new AppUser { uuid = "sampler-device" }));
			Assert.Equal("sampler-device", AppManager.instance.appUser.uuid);
			// Assert.Single with an expected value asserts exactly one occurrence, so the main
			// view model has been shown once.
			Assert.Single(phone.Shown, typeof(GarnonoMainViewModel));

			Assert.Contains(Text("Title_80001"), Ui(splash, () => splash.ReportError(new GeneralSmartException())));
			phone.Run("answer ok");
			// The general error leaves navigation unchanged: the main view model is still shown
			// only once.
			Assert.Single(phone.Shown, typeof(GarnonoMainViewModel));
			Ui(splash, () => splash.ReportError(new SmartException { code = SmartException.IncompatibleClientVersionExceptionCode }));
			phone.Run("answer ok");
			Assert.Contains(typeof(GarnonoMarketViewModel), phone.Shown);
			var market = Open<GarnonoMarketViewModel>();
			// GoExit is passed as an Action method group and runs on the main looper like the
			// other actions.
			Ui(market, market.GoExit);
			Assert.Contains(typeof(ExitAppViewModel), phone.Shown);
		}

		[Fact]
		public void TheBoxWeightBecomesTheCartsWeight()
		{
			AppManager.instance.Cart = null;
			var box = Open<GarnonoBoxViewModel>();
			// Without a cart GetWeight shows no dialog.
			Assert.DoesNotContain("-- dialog", Ui(box, () => box.GetWeight("box-1")));
			AppManager.instance.Cart = new Cart { id = 7, barcode = "17" };
			Ui(box, () => box.GetWeight("box-1"));
			// 1250.5.ToString() uses the current culture, the same formatting the view model's
			// text is compared with here.
			Assert.Equal(LanguageUtils.LocalizedString("newWeight") + " - " + 1250.5.ToString(), box.ItemWeight);
			Assert.Equal(LanguageUtils.LocalizedString("cartId") + " - 17", box.ItemDesc);
			Ui(box, () => box.GoWeight.Execute());
			// GoWeight copies the box weight 1250.5 into the cart.
			Assert.Equal(1250.5, AppManager.instance.Cart.weight);
		}

		public void Dispose()
		{
			phone.Dispose();
		}
	}
}
