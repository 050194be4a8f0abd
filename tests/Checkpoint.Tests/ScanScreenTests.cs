/*
 * Drives the shopper's scan screen with the Phone's text commands and asserts on the screen dump
 * that each command returns. Counter, Total and Updating read the basket count, the VAT-included
 * total and the recalculation state out of that dump with regular expressions. Scan and Settled
 * wait on all three, plus the scan animation, before a test goes on, so each step starts from a
 * screen whose count and totals are final and whose camera reads again. Every test signs the
 * device in first and owns a Phone that Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>
	/// The scan screen (the home screen after the sign-in) on the device, started from the launcher.
	/// The screen pauses its camera for seconds of real time after a scan, so the steps wait for it.
	/// </summary>
	public sealed class ScanScreenTests : IDisposable
	{
		/// <summary>
		/// Demo barcodes; the assertions show what they resolve to, for example Milk to "Milk 1 l"
		/// at 1.19 and Bread at 2.49 (3.68 − 1.19).
		/// </summary>
		private const string Water = "4001000000093", Apples = "2000110000001", Milk = "4001000000017", Bread = "4001000000024", Yogurt = "4001000000086", GiftCard = "4001000000116";
		private readonly Phone phone = new Phone();

		/// <summary>Scans as soon as the camera reads again, then waits until the basket holds count items.</summary>
		private string Scan(string barcode, int count)
		{
			phone.Run("scan " + barcode);
			return Settled(count);
		}

		/// <summary>The screen once the basket holds count items, its totals are shown and the camera reads.</summary>
		private string Settled(int count)
		{
			// Counter gives -1 when the count is missing, which never equals a requested count of
			// zero or more, so a screen without the counter never settles.
			return phone.Until("show", s => Counter(s) == count && !s.Contains("ScanAnimation [gone]") && !Updating(s));
		}

		/// <summary>Whether the totals give way to "updating" (the basket calculation is under way).</summary>
		private static bool Updating(string screen)
		{
			// The quoted text must be followed only by whitespace and the line end, so a view
			// drawn with a trailing marker such as "[gone]" does not count as updating.
			return Regex.IsMatch(screen, "updatingTotalsTextView \"[^\"]*\"\\s*\n");
		}

		private static int Counter(string screen)
		{
			var m = Regex.Match(screen, "textViewOrderCount \"(\\d+)\"");
			return m.Success ? int.Parse(m.Groups[1].Value) : -1;
		}

		private static string Total(string screen)
		{
			// A failed match yields an empty group value, so Total returns "" instead of throwing
			// when the total is not shown.
			return Regex.Match(screen, "totalVatIncludedTextView \"([^\"]*)\"").Groups[1].Value;
		}

		[Fact]
		public void ScannedItemsBecomeRowsWithTotalsAndCountAndTheSameBarcodeRaisesTheQuantity()
		{
			phone.SignIn();
			Scan(Water, 1);
			Scan(Apples, 2);
			// The second Water scan raises its row's quantity to 2 instead of adding a row, so the
			// count 3 is two waters plus one apples row, and the total is 8.98 + 2.24 = 11.22.
			string screen = Scan(Water, 3);
			Assert.Matches("tvItemName \"Water 6 x 1.5 l\"[\\s\\S]*depositAmount \"1.50\"[\\s\\S]*tvQuantity2 \"2\"[\\s\\S]*tvItemPrice2 \"8.98\"[\\s\\S]*tvItemName \"Apples \\(kg\\)\"[\\s\\S]*tvQuantity2 \"0.75\"[\\s\\S]*tvItemPrice2 \"2.24\"", screen);
			Assert.Equal("11.22", Total(screen));
			Assert.Contains("totalVatExcludedTextView \"9.43\"", screen);
			Assert.Contains("tvCartCounter \"3\"", screen);
		}

		[Fact]
		public void AnUnknownBarcodeShowsItemNotFoundAndTheBasketStays()
		{
			phone.SignIn();
			Scan(Milk, 1);
			// The unknown barcode is sent until a dialog is on screen.
			string screen = phone.Until("scan 12345", s => s.Contains("-- dialog"));
			Assert.Contains("Artikel nicht gefunden", screen);
			// The basket still settles at the one Milk item with its 1.19 total.
			screen = Settled(1);
			Assert.Contains("tvItemName \"Milk 1 l\"", screen);
			Assert.Equal("1.19", Total(screen));
		}

		[Fact]
		public void TheQuantityPopupSetsTheQuantityAndTheDeleteButtonTakesOffOne()
		{
			phone.SignIn();
			Scan(Milk, 1);
			Scan(Bread, 2);
			// Row 0 is Milk. The spinner's row n sets quantity n + 1: row 3 gives 4 (count 4 + 1
			// bread = 5), and row 1 gives 2, so the total is 2 × 1.19 + 2.49 = 4.87.
			Assert.Contains("spinnerListView", phone.Run("row lvItemsList 0 tvQuantity2"));
			phone.Until("row spinnerListView 3", s => !s.Contains("-- popup"));
			Assert.Contains("tvQuantity2 \"4\"", Settled(5));
			phone.Run("row lvItemsList 0 tvQuantity2");
			phone.Run("row spinnerListView 1");
			Assert.Equal("4.87", Total(Settled(3)));
			// The delete button takes one off: Milk goes from 2 to 1 (3.68), and the single Bread
			// on row 1 disappears, leaving 1.19.
			phone.Run("row lvItemsList 0 ibDeleteButton");
			string screen = Settled(2);
			Assert.Matches("tvItemName \"Milk 1 l\"[\\s\\S]*tvQuantity2 \"1\"", screen);
			Assert.Equal("3.68", Total(screen));
			phone.Run("row lvItemsList 1 ibDeleteButton");
			screen = Settled(1);
			Assert.DoesNotContain("Bread", screen);
			Assert.Equal("1.19", Total(screen));
		}

		[Fact]
		public void AManualBarcodeIsAddedLikeAScanAndAnEmptyOneAddsNothing()
		{
			phone.SignIn();
			Assert.Contains("BarcodeEditText", phone.Run("tap ManualBarcodeButton"));
			phone.Run("type BarcodeEditText 40010079");
			phone.Run("tap doneButton");
			Assert.Contains("tvItemName \"Chocolate\"", Settled(1));
			phone.Run("tap ManualBarcodeButton");
			// Done with an empty field closes the entry without adding anything.
			string screen = phone.Run("tap doneButton");
			Assert.DoesNotContain("BarcodeEditText", screen);
			// The half-second pause gives a late add time to appear before the count is checked
			// again.
			Thread.Sleep(500);
			Assert.Equal(1, Counter(Settled(1)));
		}

		[Fact]
		public void TheBasketCalculationGivesRewardsAndShowsItemErrorsInTheirList()
		{
			phone.SignIn();
			Scan(Yogurt, 1);
			Scan(Yogurt, 2);
			// While the third Yogurt is being calculated, the total is drawn at alpha 0 behind the
			// updating text.
			Assert.Matches("totalVatIncludedTextView \"[^\"]*\" \\[alpha 0\\]", phone.Until("scan " + Yogurt, Updating));
			string screen = Settled(3);
			// Three yogurts cost 1.49 in all through the "3 for 1.49" reward.
			Assert.Equal("1.49", Total(screen));
			Assert.Contains("promoTextTv \"3 for 1.49\"", screen);
			// The gift card's error shows in errorOfflineListView; after "ok" the card is not in
			// the basket and the total stays 1.49.
			screen = phone.Until("scan " + GiftCard, s => s.Contains("errorOfflineListView"));
			Assert.Contains("errorItemDtoDescription \"Gift card\"", screen);
			phone.Run("tap okButton");
			screen = Settled(3);
			Assert.DoesNotContain("Gift card", screen);
			Assert.Equal("1.49", Total(screen));
		}

		[Fact]
		public void TheMenuSwitchesTheLanguageAndShowsTheEula()
		{
			phone.SignIn();
			phone.Run("swipe drawer_layout");
			Assert.Contains("eulaReadOnlyWebView url=file:///android_asset/eula_de.html", phone.Run("tap eulaLayout"));
			// Each tap on chkState toggles the EULA page between German and English.
			Assert.Contains("eulaReadOnlyWebView url=file:///android_asset/eula_en.html", phone.Run("tap chkState"));
			string eula = phone.Run("tap chkState");
			Assert.Contains("eulaReadOnlyWebView url=file:///android_asset/eula_de.html", eula);
			Assert.Contains("eulaCloseBtn \"Schließen\"", eula);
			Assert.DoesNotContain("-- dialog", phone.Run("tap eulaCloseBtn"));
			phone.Run("swipe drawer_layout");
			// Toggling on the scan screen switches its texts to English, with chkState shown as
			// ON.
			string screen = phone.Until("tap chkState", s => s.Contains("Total incl. VAT"));
			Assert.StartsWith("== com.mivalin.android.core.MainActivity", screen);
			Assert.Contains("chkState \"ON\" [checked]", screen);
		}

		[Fact]
		public void TheMenuResetsTheOrderAfterItsConfirmAndElevenHiddenTapsCloseTheApp()
		{
			phone.SignIn();
			Scan(Milk, 1);
			// The order id is kept to prove that the confirmed reset starts a new order.
			long order = AppManager.instance.activeOrder.id;
			phone.Run("swipe drawer_layout");
			Assert.Contains("Neuer Einkauf?", phone.Run("tap resetOrderButton"));
			// Cancel closes the dialog and keeps the basket.
			string screen = phone.Run("answer cancel");
			Assert.DoesNotContain("-- dialog", screen);
			Assert.Contains("Milk", screen);
			phone.Run("tap resetOrderButton", "answer ok");
			screen = Settled(0);
			Assert.DoesNotContain("Milk", screen);
			Assert.NotEqual(order, AppManager.instance.activeOrder.id);
			// After five taps on the logo the toast reads "Admin mode in 5 ...".
			for (int i = 0; i < 5; i++)
			{
				screen = phone.Run("tap settingsLogo");
			}
			Assert.Contains("-- toast \"Admin mode in 5 ...\"", screen);
			var toasts = new List<string>();
			for (int i = 0; i < 11; i++)
			{
				screen = phone.Run("tap invisibleView");
				toasts.Add(Regex.Match(screen, "-- toast \"(.*)\"").Groups[1].Value);
			}
			// GetRange(9, 2) holds the toasts of the 10th and 11th taps; the 11th closes the app.
			Assert.Equal(new[] { "Closing app in 2 ...", "Closing app in 1 ..." }, toasts.GetRange(9, 2));
			Assert.Contains("(the app has closed)", screen);
		}

		[Fact]
		public void CheckoutWithoutItemsShowsNoItemsAndWithItemsLeavesForCheckout()
		{
			phone.SignIn();
			Assert.Contains("Keine Artikel", phone.Until("tap checkoutButton", s => s.Contains("-- dialog")));
			phone.Run("answer ok");
			Scan(Milk, 1);
			// This predicate checks the activity instead of the screen text and waits until
			// checkout has replaced MainActivity.
			phone.Until("tap checkoutButton", s => phone.Activity != "MainActivity");
			Assert.Equal("GoToCheckoutView", phone.Activity);
		}

		[Fact]
		public void BackTwiceClosesTheApp()
		{
			phone.SignIn();
			// The first back only shows a toast; the second closes the app.
			Assert.Contains("-- toast \"Zum Beenden erneut Zurück drücken\"", phone.Run("back"));
			Assert.Contains("(the app has closed)", phone.Run("back"));
		}

		public void Dispose()
		{
			phone.Dispose();
		}
	}
}
