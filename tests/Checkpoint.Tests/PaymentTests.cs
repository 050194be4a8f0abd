/*
 * Each test signs in on a new Phone, reaches the payment options through Pay, and follows one
 * payment path to its result screen. At and Until poll the screen, up to 150 times 100 ms, because
 * the requests run on threads. Decoded reads a QR image back with ZXing to check what it encodes.
 * The demo switches PayMe.ApproveSales, Approve3DSecure and PayAtPos are static, and Dispose turns
 * all three off again.
 */
using System;
using System.IO;
using Android.Widget;
using Com.Paymeservice.Android;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>
	/// Paying a checked order from the launcher: at the POS (bags, then the order's code), by card
	/// through PayMe, with the saved card through 3-D Secure; the success and error screens, the
	/// rating, the charger and back. The requests run on real threads, so the steps wait for their screen.
	/// </summary>
	public sealed class PaymentTests : IDisposable
	{
		private const string Milk = "4001000000017", CardNo = "4111111111111111";
		private readonly Phone phone = new Phone();

		public PaymentTests()
		{
			phone.SignIn();
		}

		public void Dispose()
		{
			PayMe.ApproveSales = false;
			DemoServerAsyncLoader.Approve3DSecure = false;
			DemoServerAsyncLoader.PayAtPos = false;
			// The screens' own threads (rating, pay button hint) end once their activities do.
			phone.Host.MainLooper.RunAndWait(() => phone.Host.Current?.FinishAffinity());
			phone.Dispose();
		}

		/// <summary>The screen once the activity of that name is on top, after the command.</summary>
		private string At(string activity, string command = "show")
		{
			// A screen text starts with a "== " line that ends in the top activity's class name,
			// so the wait ends only once that activity leads.
			string screen = phone.Until(command, s => s.StartsWith("== ") && s.Substring(0, s.IndexOf('\n')).EndsWith("." + activity));
			Assert.Equal(activity, phone.Activity);
			return screen;
		}

		/// <summary>Scans the milk, checks the cart in the box and picks the payment option (0 POS, 1 card, 2 saved card).</summary>
		private string Pay(int option)
		{
			phone.Until("scan " + Milk, s => s.Contains("totalVatIncludedTextView \"1.19\"") && !s.Contains("ScanAnimation [gone]"));
			phone.Run("tap checkoutButton", "scan BOX-1", "wait 3000");
			At("PaymentOptionsView");
			// The wait ends once the options screen has gone and the bags panel is not hidden.
			return phone.Until("row ChooseOptionListView " + option, s => !s.Contains("PaymentOptionsView") && !s.Contains("#BagsLinearLayout [gone]"));
		}

		private string Card(string number, string expiry, string cvv)
		{
			phone.Run("type cardNoEditText " + number, "type cardExpEditText " + expiry, "type cardCvvEditText " + cvv);
			return phone.Run("swipe submitBtn");
		}

		private string Decoded(string id)
		{
			var bitmap = ((ImageView)phone.Host.Find(id)).ImageBitmap;
			// There is one gray byte per pixel, row by row: index i is x = i % width, y = i /
			// width. The low byte of an ARGB pixel is its blue channel, which is enough for a
			// black and white code.
			var pixels = new byte[bitmap.Width * bitmap.Height];
			for (int i = 0; i < pixels.Length; i++)
			{
				pixels[i] = (byte)(bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width) & 0xff);
			}
			var source = new ZXing.RGBLuminanceSource(pixels, bitmap.Width, bitmap.Height, ZXing.RGBLuminanceSource.BitmapFormat.Gray8);
			return new ZXing.BarcodeReaderGeneric { Options = { TryHarder = true } }.Decode(source).Text;
		}

		[Fact]
		public void BagsChangeTheTotalAndDoneShowsTheOrdersQrCode()
		{
			string screen = Pay(0);
			Assert.Contains("\"Plastic bag\"", screen);
			Assert.Contains("#mainTotalTv \"1.19\"", screen);
			// Two adds and one delete leave one more plastic bag.
			phone.Run("row BagsListView 0 ibAddButton", "row BagsListView 0 ibAddButton", "row BagsListView 0 ibDeleteButton");
			// Row 1's quantity opens a spinner whose row 2 sets that bag's count. With the bags,
			// the total goes from 1.19 to 2.04.
			screen = phone.Run("row BagsListView 1 tvQuantity2", "row spinnerListView 2");
			Assert.Contains("#mainTotalTv \"2.04\"", screen);
			Assert.Contains("#tvItemPrice2 \"0.75\"", screen);
			phone.Until("tap BagsDoneButton", s => s.Contains("#BagsLinearLayout [gone]"));
			// Done puts the order in Pending with the bag total, and the QR code carries the order
			// id.
			Assert.Equal(OrderStatus.Pending, AppManager.instance.activeOrder.status);
			Assert.Equal(2.04, AppManager.instance.activeOrder.totalPrice);
			Assert.Equal(AppManager.instance.activeOrder.id.ToString(), Decoded("qrCodeIv"));
		}

		[Fact]
		public void TheOrderThePosPaysOpensTheSuccessScreenWhileItsCodeShows()
		{
			Pay(0);
			phone.Until("tap BagsDoneButton", s => s.Contains("#BagsLinearLayout [gone]"));
			At("PaymentOptionsView", "back");
			// The POS approves only now. The next wait shows that the options screen does not
			// react, while opening the POS option again sees the payment and moves on to the
			// success screen.
			DemoServerAsyncLoader.PayAtPos = true;
			phone.Run("wait 3000");
			Assert.Equal("PaymentOptionsView", phone.Activity);
			Assert.Contains("ImageView #qrCodeIv\n", At("PosPaymentView", "row ChooseOptionListView 0"));
			At("OkStatusView", "wait 3000");
		}

		[Fact]
		public void AnOrderWithACustomerShowsTheMembersBarcode()
		{
			// The member card scanned right after the cart puts the customer on the order, and the
			// customer's id then takes the order id's place in the QR code.
			phone.Run("tap scanCartLayout", "scan 7430000000001743", "wait 3000", "scan 2700000000011");
			At("MainActivity");
			Pay(0);
			phone.Until("tap BagsDoneButton", s => s.Contains("#BagsLinearLayout [gone]"));
			Assert.Equal("2700000000011", Decoded("qrCodeIv"));
		}

		[Fact]
		public void TheCardFormChecksItsFields()
		{
			Pay(1);
			Assert.Equal("UserDetailsView", phone.Activity);
			// Swiping submit on an empty form flags the first field, and each later case fills one
			// more field.
			Assert.Contains("error=\"" + LanguageUtils.LocalizedString("Title_50002") + "\"", phone.Run("swipe submitBtn"));
			Assert.Contains("error=\"" + LanguageUtils.LocalizedString("Title_50003") + "\"", Card("4111", "", ""));
			// A full number shows in dashed groups of four, and the error moves on to the next
			// field.
			Assert.Contains("\"4111-1111-1111-1111\" error=", Card(CardNo, "", ""));
			// Month 13 is refused and 01/20 is refused too. 12/30 passes on to the CVV checks:
			// first empty, then two digits.
			Assert.Contains("\"13/30\" error=\"" + LanguageUtils.LocalizedString("Title_50004") + "\"", Card(CardNo, "1330", ""));
			Assert.Contains("\"01/20\" error=", Card(CardNo, "0120", ""));
			Assert.Contains("error=\"" + LanguageUtils.LocalizedString("Title_50005") + "\"", Card(CardNo, "1230", ""));
			Assert.Contains("error=\"" + LanguageUtils.LocalizedString("Title_50006") + "\"", Card(CardNo, "1230", "12"));
			Assert.Equal("UserDetailsView", phone.Activity);
		}

		[Fact]
		public void ADeclinedCardLeadsToTheErrorScreen()
		{
			Pay(1);
			// ApproveSales is off, so the card is declined.
			Card(CardNo, "1230", "123");
			Assert.Contains("#errorTextView \"" + LanguageUtils.LocalizedString("internalError") + "\"", At("ErrorStatusView"));
		}

		[Fact]
		public void APaidCardShowsTheInvoiceSharesItAndAsksForARating()
		{
			PayMe.ApproveSales = true;
			Pay(1);
			Card(CardNo, "1230", "123");
			At("OkStatusView");
			// The invoice picture loads on its own, so the wait ends once its bitmap is set.
			phone.Until("show", s => ((ImageView)phone.Host.Find("invoicepdfview")).ImageBitmap != null);
			Assert.Contains("-- intent android.intent.action.CHOOSER", phone.Run("tap shareLayout"));
			Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(phone.DataDir, "external-cache", "invoice.pdf")));
			// The rating popup comes by itself, and its rate button stays disabled until a rating
			// is tapped.
			string screen = phone.Until("show", s => s.Contains("-- popup"));
			Assert.Contains("Button #rateBtn \"" + LanguageUtils.LocalizedString("rateBtn") + "\" [disabled]", screen);
			screen = phone.Run("tap rating");
			// Only the text from the rate button onward is checked, so disabled views before it do
			// not count.
			Assert.DoesNotContain("[disabled]", screen.Substring(screen.IndexOf("#rateBtn", StringComparison.Ordinal)));
			Assert.DoesNotContain("-- popup", phone.Run("tap rateBtn"));
		}

		[Fact]
		public void TheSavedCardsTokenServiceAnswersUnpaidWithItsError()
		{
			// Approve3DSecure is off, so the token service answers unpaid.
			Pay(2);
			At("SavedPaymentUserView");
			Assert.Contains(LanguageUtils.LocalizedString("Description_80001"), At("ErrorStatusView", "swipe submitBtn"));
		}

		[Fact]
		public void AnApprovedTokenPaysTheOrder()
		{
			DemoServerAsyncLoader.Approve3DSecure = true;
			Pay(2);
			At("OkStatusView", "swipe submitBtn");
		}

		[Fact]
		public void DockingOnTheChargerAtPaymentReleasesTheOrderAndShowsTheSplash()
		{
			Pay(0);
			At("SplashScreenView", "charger on");
		}

		[Fact]
		public void BackOnThePosScreenReturnsStaffToTheBasket()
		{
			// Staff sign in with the home screen's settings gesture, pick the store and open the basket.
			phone.Taps("settingsLogo", 9);
			phone.Run("type userNameEditText anna", "type passwordEditText 1234");
			// Nine quick taps open the staff sign-in, and a store list showing Berlin Mitte means
			// the sign-in passed.
			phone.Until("tap saveButton", s => s.Contains("\"Berlin Mitte\""));
			At("OperatorMenuView", "row listView1 0");
			At("MainActivity", "tap mainViewNavBtn");
			// Staff see no back button on the POS screen, yet the device's back still returns them
			// to the basket.
			Assert.Contains("#backBtnLayout [gone]", Pay(0));
			At("MainActivity", "back");
		}
	}
}
