/*
 * Each test signs in on a new Phone, drives the cart, customer and checkout screens with text
 * commands, and then checks the returned screen text, the top activity and
 * AppManager.instance.activeOrder. The Checkout helper scans the milk, opens checkout and scans a
 * demo box. Its fixed three-second wait gives the box's answer time to arrive. Texts are matched
 * in German because the device shows German.
 */
using System;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>
	/// The cart, the customer and the checkout, from the launcher (in the device's language, German):
	/// the demo's carts, customers, boxes (BOX-1 ok, BOX-2 guesses, BOX-3 weight, BOX-4 no weight,
	/// BOX-5 intervention, BOX-6 item errors) and stores.
	/// </summary>
	public sealed class CheckoutTests : IDisposable
	{
		/// <summary>
		/// Milk is a demo item, and Cart is a known demo cart whose framed number is 1.
		/// </summary>
		private const string Milk = "4001000000017", Cart = "7430000000001743";
		private readonly Phone phone = new Phone();

		public CheckoutTests()
		{
			phone.SignIn();
		}

		public void Dispose()
		{
			phone.Dispose();
		}

		/// <summary>Scans milk on the scan screen, then the box on the checkout screen; the screen once the box has weighed.</summary>
		private string Checkout(string box)
		{
			phone.Run("scan " + Milk, "wait 3000", "tap checkoutButton");
			Assert.Equal("GoToCheckoutView", phone.Activity);
			return phone.Run("scan " + box, "wait 3000");
		}

		[Fact]
		public void ACartScannedFromTheMenuIsAttachedAndTheCustomerIsAskedFor()
		{
			phone.Run("tap scanCartLayout");
			Assert.Equal("ScanCartActivity", phone.Activity);
			string screen = phone.Run("scan " + Cart, "wait 3000");
			Assert.Equal(Cart, AppManager.instance.activeOrder.cart.barcode);
			Assert.Contains("Scannen Sie Ihre Kundenkarte", screen);
		}

		[Fact]
		public void AnUnknownCartShowsTheCartNotFoundPopup()
		{
			// Cart 99 is not a demo cart, so no active order starts.
			string screen = phone.Run("tap scanCartLayout", "scan 7430000000099743", "wait 3000");
			Assert.Contains("Wagen nicht gefunden", screen);
			Assert.Null(AppManager.instance.activeOrder);
		}

		[Fact]
		public void TheCustomerScannedWhereTheCartScreenAsksIsOnTheOrder()
		{
			Assert.Contains("Kunde nicht gefunden", phone.Run("tap scanCartLayout", "scan " + Cart, "wait 3000", "scan 123", "wait 3000"));
			// After the not-found popup closes, a valid member card scanned on the same screen
			// goes on the order and leads back home.
			phone.Run("answer ok", "wait 1500", "scan 2700000000011", "wait 3000");
			Assert.Equal("MainActivity", phone.Activity);
			Assert.Equal("2700000000011", AppManager.instance.activeOrder.memberId);
		}

		[Fact]
		public void ASuccessfulCheckOffersTheStoresPaymentOptions()
		{
			// The verifying text shows right after the box scan, before any wait, and the payment
			// options come once the check answers.
			Assert.Contains("Ihr Einkauf wird geprüft", phone.Run("scan " + Milk, "wait 3000", "tap checkoutButton", "scan BOX-1"));
			string screen = phone.Run("wait 3000");
			Assert.Equal("PaymentOptionsView", phone.Activity);
			Assert.Contains("An der Kasse bezahlen", screen);
			Assert.Contains("Mit Karte bezahlen", screen);
		}

		[Fact]
		public void AStoreWithOnePaymentOptionStartsItStraightAway()
		{
			// Cart 3's store offers one payment option, and back leaves the customer question for
			// the home screen.
			phone.Run("tap scanCartLayout", "scan 7430000000003743", "wait 3000", "back");
			// Recording starts here, so Shown holds only what the checkout asks to show.
			phone.Record();
			Checkout("BOX-1");
			Assert.Equal(typeof(PosPaymentViewModel), phone.Shown[phone.Shown.Count - 1]);
			Assert.DoesNotContain(typeof(PaymentOptionsViewModel), phone.Shown);
		}

		[Fact]
		public void AChosenPaymentOptionStartsItsPayment()
		{
			phone.Record();
			Checkout("BOX-1");
			// Row 1 is the card option (UserDetailsViewModel) and row 0 is the POS.
			phone.Run("row ChooseOptionListView 1");
			Assert.Equal(typeof(UserDetailsViewModel), phone.Shown[phone.Shown.Count - 1]);
			phone.Run("back", "row ChooseOptionListView 0");
			Assert.Equal(typeof(PosPaymentViewModel), phone.Shown[phone.Shown.Count - 1]);
		}

		[Fact]
		public void ItemErrorsAreListedBeforeThePaymentOptions()
		{
			string screen = Checkout("BOX-6");
			Assert.Equal("VerifyCartView", phone.Activity);
			Assert.Contains("Gift card", screen);
			phone.Run("tap okButton");
			Assert.Equal("PaymentOptionsView", phone.Activity);
			// One item counts after the errors are confirmed.
			Assert.Equal(1, AppManager.instance.activeOrder.totalItems);
		}

		[Fact]
		public void GuessedItemsAreAddedAndRemovedAndTheTotalsFollow()
		{
			string screen = Checkout("BOX-2");
			Assert.Equal("EwpsAndGuessView", phone.Activity);
			Assert.Contains("Butter 250 g", screen);
			// Adding the butter (2.29) to the milk (1.19) gives 3.48. The second row's button then
			// takes the milk off, which leaves 2.29.
			screen = phone.Run("row lvItemsList 0 ibAddButton");
			Assert.Contains("\"3.48\"", screen);
			Assert.Contains("Bereits gescannt 1", screen);
			screen = phone.Run("row lvItemsList 1 ibAddButton");
			Assert.DoesNotContain("Milk 1 l", screen);
			Assert.Contains("\"2.29\"", screen);
		}

		[Fact]
		public void ContinuingWithNoItemsShowsTheNoItemsPopup()
		{
			Checkout("BOX-2");
			// Taking the milk off this time leaves the order empty, and back from the guess screen
			// then raises the popup.
			phone.Run("row lvItemsList 1 ibAddButton");
			Assert.Equal(0, AppManager.instance.activeOrder.totalItems);
			Assert.Contains("Keine Artikel", phone.Run("back"));
		}

		[Fact]
		public void AWeightFailureShowsTheEwpsScreenWhoseBackReturnsToCheckout()
		{
			Checkout("BOX-3");
			Assert.Equal("EwpsView", phone.Activity);
			phone.Run("back");
			Assert.Equal("GoToCheckoutView", phone.Activity);
		}

		[Fact]
		public void AnUnapprovedInterventionLeadsToTheInterventionScreen()
		{
			Assert.Contains("Prüfung nötig", Checkout("BOX-5"));
			string screen = phone.Run("answer ok");
			Assert.Equal("InterventionView", phone.Activity);
			Assert.Contains(AppManager.instance.activeOrder.id.ToString(), screen);
		}

		[Fact]
		public void BackOnTheVerifyScreenCancelsTheCheckAndReturnsToTheBasket()
		{
			// Back is pressed while the box check runs. The later wait shows that no dialog comes
			// from the cancelled check, and that the validation is cleared.
			phone.Run("scan " + Milk, "wait 3000", "tap checkoutButton", "scan BOX-1", "back");
			string screen = phone.Run("wait 3000");
			Assert.Equal("MainActivity", phone.Activity);
			Assert.DoesNotContain("-- dialog", screen);
			Assert.Null(AppManager.instance.activeOrder.validation);
		}

		[Fact]
		public void AScaleWithoutWeightAsksForTheItemsAndReturnsToCheckout()
		{
			Assert.Contains("Waage ohne Gewicht", Checkout("BOX-4"));
			phone.Run("answer ok");
			Assert.Equal("GoToCheckoutView", phone.Activity);
			// The box is forgotten, so checkout starts again without one.
			Assert.Null(AppManager.instance.BoxId);
		}

		[Fact]
		public void AnUnknownBoxIsReportedAndTheCheckoutScreenComesBack()
		{
			// BOX-9 is not a demo box.
			Assert.Contains("Box nicht gefunden", Checkout("BOX-9"));
			phone.Run("answer ok");
			Assert.Equal("GoToCheckoutView", phone.Activity);
		}
	}
}
