/*
 * Covers the staff screens that open from the nine-tap settings gesture: staff sign-in, store
 * picker, operator menu, dashboard, rescan, box status and interventions. Run sends each command
 * and waits until the current activity's view model is no longer searching, returning only the
 * last screen. SignIn and Menu build on it to bring a test to the signed-in menu, optionally
 * running commands on the home screen first. The asserts read the screen, phone.Activity and
 * AppManager.instance.settings or activeOrder.
 */
using System;
using System.Threading;
using Cirrious.MvvmCross.Droid.Views;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>
	/// The staff screens from the splash's settings gesture on (demo staff: anna, admin, 1234;
	/// otto, operator, 5678; the demo store Berlin Mitte has the orders 1201 and 1310).
	/// </summary>
	public sealed class StaffTests : IDisposable
	{
		private readonly Phone phone = new Phone();

		public void Dispose()
		{
			phone.Dispose();
		}

		/// <summary>The device's commands, each waiting for the request that it starts on the screen.</summary>
		private string Run(params string[] commands)
		{
			string screen = null;
			foreach (var command in commands)
			{
				// Each command is awaited on its own, so a following command never starts while
				// the previous request is still running.
				screen = phone.Until(command, s => !Searching());
			}
			return screen;
		}

		private bool Searching()
		{
			// When the current screen is not an MvxActivity, or its view model is not a
			// BaseViewModel, Searching is false and Run does not wait.
			var activity = phone.Host.Current as MvxActivity;
			var viewModel = activity == null ? null : activity.ViewModel as BaseViewModel;
			return viewModel != null && viewModel.IsSearching;
		}

		/// <summary>The device signed in (and the commands on the home screen), its settings gesture and the staff member's sign-in.</summary>
		private string SignIn(string user, string password, params string[] atHome)
		{
			phone.SignIn();
			// With no home commands the array is empty, and Run does nothing.
			Run(atHome);
			phone.Taps("settingsLogo", 9);
			return Run("type userNameEditText " + user, "type passwordEditText " + password, "tap saveButton");
		}

		/// <summary>Signed in as anna, the store Berlin Mitte is chosen; then the menu's button.</summary>
		private string Menu(string button, params string[] atHome)
		{
			SignIn("anna", "1234", atHome);
			return Run("row listView1 0", "tap " + button);
		}

		private string Scan(string barcode)
		{
			// The 1.1-second pause keeps consecutive scans more than a second apart.
			Thread.Sleep(1100);
			return Run("scan " + barcode);
		}

		private static string Text(string key)
		{
			return LanguageUtils.LocalizedString(key);
		}

		[Fact]
		public void TheSplashGestureOpensTheSettingsWhereStaffSignIn()
		{
			// The EULA is approved before the gesture so that the splash takes the nine taps.
			phone.Run("wait 1500", "tap eulaApproveBtn");
			phone.Taps("splashImageView", 9);
			Assert.Equal("SettingsView", phone.Activity);
			Run("type userNameEditText anna", "type passwordEditText 1234", "tap saveButton");
			Assert.Equal("StorePickerView", phone.Activity);
			var settings = AppManager.instance.settings;
			Assert.True(settings.IsAuthenticated && settings.IsAdmin && !settings.IsOperator);
			Assert.Equal("Anna Berg", settings.operatorName);
			Assert.Equal(7, settings.Operator.id);
		}

		[Fact]
		public void AWrongPasswordIsRefusedAndTheRolesDecideAdminOrOperator()
		{
			// Otto with Anna's password is refused: the settings stay open and show Title_30002.
			var screen = SignIn("otto", "1234");
			Assert.Equal("SettingsView", phone.Activity);
			Assert.Contains("#invalidPasswordTextView \"" + Text("Title_30002") + "\"\n", screen);
			Assert.False(AppManager.instance.settings.IsAuthenticated);
			Run("type passwordEditText 5678", "tap saveButton");
			Assert.Equal("StorePickerView", phone.Activity);
			Assert.True(AppManager.instance.settings.IsOperator && !AppManager.instance.settings.IsAdmin);
		}

		[Fact]
		public void TheStorePickerFiltersByNameAndOpensTheOperatorMenuOfTheChosenStore()
		{
			var screen = SignIn("anna", "1234");
			Assert.Contains("\"Berlin Mitte\"", screen);
			Assert.Contains("\"Hamburg Hafen\"", screen);
			// "HAM" still finds "Hamburg Hafen", so the name filter ignores case; the chosen
			// store's id is 2.
			screen = Run("type searchView HAM");
			Assert.DoesNotContain("\"Berlin Mitte\"", screen);
			screen = Run("row listView1 0");
			Assert.Equal("OperatorMenuView", phone.Activity);
			Assert.Contains("#storeNameTv \"Hamburg Hafen\"", screen);
			Assert.Contains("#storeAddressTv \"Hafenstraße 3, Hamburg\"", screen);
			Assert.Contains("#storeManagerTv \"Missing manager name\"", screen);
			Assert.Equal(2, AppManager.instance.settings.OperatorStoreId);
		}

		[Fact]
		public void TheDashboardListsTheActiveOrdersFiltersByIdPrefixAndTakesOneOver()
		{
			// The home scan starts the app user's own order, which the dashboard lists next to
			// 1201 and 1310.
			var screen = Menu("ordersListNavBtn", "scan 4001000000055");
			Assert.Equal("AdminDashboardView", phone.Activity);
			Assert.Contains("#orderIdTv \"1201\"", screen);
			Assert.Contains("#orderIdTv \"1310\"", screen);
			Assert.Contains("#orderIdTv \"" + AppManager.instance.activeOrder.id + "\"", screen);
			screen = Run("type searchView 13");
			Assert.DoesNotContain("\"1201\"", screen);
			// "13" keeps 1310 but drops 1201, and "3" drops both though 1310 contains a 3, so the
			// filter matches the start of the id.
			screen = Run("type searchView 3");
			Assert.DoesNotContain("#orderIdTv", screen);
			screen = Run("type searchView 12", "row adminLastOrdersLv 0 relativeLayout2");
			Assert.Equal("AdminOrderView", phone.Activity);
			// Taking 1201 over makes it the active order, with none of its 3 items scanned yet.
			Assert.Equal(1201, AppManager.instance.activeOrder.id);
			Assert.Contains("#numberOfItemsScanned \"0/3\"", screen);
		}

		[Fact]
		public void TheRescanCountsTheItemsWarnsOfRepeatsAndUnknownCodesAndEndsWithPushToPos()
		{
			Menu("ordersListNavBtn");
			Run("row adminLastOrdersLv 0 relativeLayout2");
			Assert.Contains("#numberOfItemsScanned \"1/3\"", Run("scan 4001000000017"));
			Scan("4001000000017");
			// The second Milk scan has no assertion; the third Milk scan shows Title_30004.
			Assert.Contains(Text("Title_30004"), Scan("4001000000017"));
			Run("answer ok");
			Assert.Contains(Text("Title_30005"), Scan("999"));
			Run("answer ok");
			var screen = Scan("4001000000024");
			// The Bread completes 3/3 with Title_30003, and the push-to-POS button's line ends
			// without a marker, so it is shown.
			Assert.Contains(Text("Title_30003"), screen);
			Assert.Contains("#numberOfItemsScanned \"3/3\"", screen);
			Assert.Contains("#pushToPosBtn\n", screen);
			Run("answer ok");
			Assert.Contains(Text("Title_40002"), Run("tap pushToPosBtn"));
		}

		[Fact]
		public void BackInTheMiddleOfTheRescanAsksThenLeavesForTheDashboard()
		{
			Menu("ordersListNavBtn");
			Run("row adminLastOrdersLv 0 relativeLayout2", "scan 4001000000017");
			Thread.Sleep(1100);
			Run("back", "answer ok");
			Assert.Equal("AdminDashboardView", phone.Activity);
			// Leaving the rescan clears the active order.
			Assert.Null(AppManager.instance.activeOrder);
		}

		[Fact]
		public void BoxStatusListsTheBoxesAndABoxShowsItsWeightAndImageAndAnswersRebootAndReset()
		{
			var screen = Menu("checkoutStationsNavBtn");
			Assert.Contains("#titleText \"Box 1\"", screen);
			Assert.Contains("#titleText \"Box 2\"", screen);
			screen = Run("row listView1 0");
			Assert.Equal("OperatorBoxView", phone.Activity);
			// The average weight uses the current culture's formatting, as in the sampler tests.
			Assert.Contains("#avgWeightTv \"" + 1250.5.ToString() + "\"", screen);
			Assert.NotNull(((Android.Widget.ImageView)phone.Host.Find("boxcamera")).ImageBitmap);
			Assert.Contains(Text("Title_20002"), Run("tap resetWaverButton"));
			Run("answer ok");
			Assert.Contains(Text("Title_20003"), Run("tap resetScaleBtn"));
		}

		[Fact]
		public void InterventionsAreFilteredByOrderIdAndAnApprovedOneLeavesTheList()
		{
			var screen = Menu("interventionsNavBtn");
			Assert.Contains("#interventionMessage \"" + string.Format(Text("interventionAge"), "Wine") + "\"", screen);
			Assert.Contains("#orderNumberTv \"1310\"", screen);
			screen = Run("type searchView 13");
			Assert.DoesNotContain("\"1201\"", screen);
			// Approving shows Title_40002 and removes 1310, after which 1201 is listed.
			screen = Run("row interventionList 0 approveIntervention");
			Assert.Contains(Text("Title_40002"), screen);
			Assert.DoesNotContain("\"1310\"", screen);
			Assert.Contains("#orderNumberTv \"1201\"", screen);
		}

		[Fact]
		public void BackFromTheStorePickerSignsOut()
		{
			SignIn("anna", "1234");
			Run("back");
			var settings = AppManager.instance.settings;
			// Backing out of the store picker clears the authentication, the admin role and the
			// operator.
			Assert.False(settings.IsAuthenticated || settings.IsAdmin || settings.Operator != null);
			Assert.Equal("MainActivity", phone.Activity);
		}

		[Fact]
		public void TheMenusScanButtonStartsTheAppUsersOrderWhenThereIsNone()
		{
			var screen = Menu("mainViewNavBtn");
			Assert.Equal("MainActivity", phone.Activity);
			// No home scan ran, so the order in the title was started by the menu's scan button.
			Assert.Contains("\"Admin Mode - Order " + AppManager.instance.activeOrder.id + "\"", screen);
			Assert.Contains("#tvItemName \"Milk 1 l\"", phone.Until("scan 4001000000017", s => s.Contains("#tvItemName")));
		}

		[Fact]
		public void TheAdminGestureOnTheShoppersScreenOpensTheDashboardForStaff()
		{
			Menu("mainViewNavBtn", "scan 4001000000055");
			Assert.Equal("MainActivity", phone.Activity);
			// With staff signed in, one tap on the logo opens the dashboard.
			Run("tap settingsLogo");
			Assert.Equal("AdminDashboardView", phone.Activity);
		}

		[Fact]
		public void ExitInTheSettingsClosesTheApp()
		{
			// The gesture works before the EULA is approved or the device signs in.
			phone.Taps("splashImageView", 9);
			Assert.Contains("(the app has closed)", Run("tap exitAppBtn"));
		}
	}
}
