using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Newtonsoft.Json;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>
	/// The scan screen (the home screen after the sign-in) on the device, started from the launcher.
	/// The screen pauses its camera for seconds of real time after a scan, so the steps wait for it.
	/// </summary>
	public sealed class ScanScreenTests : IDisposable, IMvxViewDispatcher
	{
		private const string Milk = "4001000000017", Bread = "4001000000024", Yogurt = "4001000000086", GiftCard = "4001000000116";
		private readonly Phone phone = new Phone();
		private readonly List<Type> shown = new List<Type>();
		private IMvxViewDispatcher dispatcher;

		/// <summary>Signs in and waits for the scan screen; the navigations after it are recorded on their way.</summary>
		private void Home()
		{
			// A new process starts without an order; the app's static state outlives the device's restart here.
			AppManager.instance.activeOrder = null;
			phone.SignIn();
			Until(s => s.StartsWith("== com.mivalin.android.core.MainActivity"));
			dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
			Mvx.RegisterSingleton<IMvxViewDispatcher>(this);
		}

		public bool ShowViewModel(MvxViewModelRequest request)
		{
			shown.Add(request.ViewModelType);
			return dispatcher.ShowViewModel(request);
		}

		public bool RequestMainThreadAction(Action action)
		{
			return dispatcher.RequestMainThreadAction(action);
		}

		/// <summary>The screen once it shows what is asked for (after the command, then polled).</summary>
		private string Until(Func<string, bool> done, string command = "show")
		{
			string screen = phone.Run(command);
			for (int i = 0; i < 150 && !done(screen); i++)
			{
				Thread.Sleep(100);
				screen = phone.Run("show");
			}
			return screen;
		}

		/// <summary>Scans as soon as the camera reads again, then waits until the basket holds count items.</summary>
		private string Scan(string barcode, int count)
		{
			Until(s => !s.StartsWith("> no barcode picker"), "scan " + barcode);
			return Settled(count);
		}

		/// <summary>The screen once the basket holds count items, its totals are shown and the camera reads.</summary>
		private string Settled(int count)
		{
			return Until(s => Counter(s) == count && !s.Contains("ScanAnimation [gone]") && !Updating(s));
		}

		/// <summary>Whether the totals give way to "updating" (the basket calculation is under way).</summary>
		private static bool Updating(string screen)
		{
			return Regex.IsMatch(screen, "updatingTotalsTextView \"[^\"]*\"\\s*\n");
		}

		private static int Counter(string screen)
		{
			var m = Regex.Match(screen, "textViewOrderCount \"(\\d+)\"");
			return m.Success ? int.Parse(m.Groups[1].Value) : -1;
		}

		private static string Total(string screen)
		{
			return Regex.Match(screen, "totalVatIncludedTextView \"([^\"]*)\"").Groups[1].Value;
		}

		[Fact]
		public void ScannedItemsBecomeRowsWithTotalsAndCountAndTheSameBarcodeRaisesTheQuantity()
		{
			Home();
			Scan(Milk, 1);
			Scan(Bread, 2);
			string screen = Scan(Milk, 3);
			Assert.Matches("tvItemName \"Milk 1 l\"[\\s\\S]*tvQuantity2 \"2\"[\\s\\S]*tvItemName \"Bread\"[\\s\\S]*tvQuantity2 \"1\"", screen);
			Assert.Equal("4.87", Total(screen));
			Assert.Contains("totalVatExcludedTextView \"4.09\"", screen);
			Assert.Contains("tvCartCounter \"3\"", screen);
		}

		[Fact]
		public void AnUnknownBarcodeShowsItemNotFoundAndTheBasketStays()
		{
			Home();
			Scan(Milk, 1);
			string screen = Until(s => s.Contains("-- dialog"), "scan 12345");
			Assert.Contains("Artikel nicht gefunden", screen);
			screen = Settled(1);
			Assert.Contains("tvItemName \"Milk 1 l\"", screen);
			Assert.Equal("1.19", Total(screen));
		}

		[Fact]
		public void TheQuantityPopupSetsTheQuantityAndTheDeleteButtonTakesOffOne()
		{
			Home();
			Scan(Milk, 1);
			Scan(Bread, 2);
			Assert.Contains("spinnerListView", phone.Run("row lvItemsList 0 tvQuantity2"));
			Until(s => !s.Contains("-- popup"), "row spinnerListView 3");
			Assert.Contains("tvQuantity2 \"4\"", Settled(5));
			phone.Run("row lvItemsList 0 tvQuantity2");
			phone.Run("row spinnerListView 1");
			Assert.Equal("4.87", Total(Settled(3)));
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
			Home();
			Assert.Contains("BarcodeEditText", phone.Run("tap ManualBarcodeButton"));
			phone.Run("type BarcodeEditText " + Bread);
			phone.Run("tap doneButton");
			Assert.Contains("tvItemName \"Bread\"", Settled(1));
			phone.Run("tap ManualBarcodeButton");
			string screen = phone.Run("tap doneButton");
			Assert.DoesNotContain("BarcodeEditText", screen);
			Thread.Sleep(500);
			Assert.Equal(1, Counter(Settled(1)));
		}

		[Fact]
		public void TheBasketCalculationGivesRewardsAndShowsItemErrorsInTheirList()
		{
			Home();
			Scan(Yogurt, 1);
			Scan(Yogurt, 2);
			Assert.Matches("totalVatIncludedTextView \"[^\"]*\" \\[alpha 0\\]", Until(s => Updating(s), "scan " + Yogurt));
			string screen = Settled(3);
			Assert.Equal("1.49", Total(screen));
			Assert.Contains("promoTextTv \"3 for 1.49\"", screen);
			Until(s => !s.StartsWith("> no barcode picker"), "scan " + GiftCard);
			screen = Until(s => s.Contains("errorOfflineListView"));
			Assert.Contains("errorItemDtoDescription \"Gift card\"", screen);
			phone.Run("tap okButton");
			screen = Settled(3);
			Assert.DoesNotContain("Gift card", screen);
			Assert.Equal("1.49", Total(screen));
		}

		[Fact]
		public void TheMenuSwitchesTheLanguageAndShowsTheEula()
		{
			Home();
			phone.Run("swipe drawer_layout");
			Assert.Contains("eulaReadOnlyWebView url=file:///android_asset/eula_de.html", phone.Run("tap eulaLayout"));
			Assert.Contains("eulaReadOnlyWebView url=file:///android_asset/eula_en.html", phone.Run("tap chkState"));
			string eula = phone.Run("tap chkState");
			Assert.Contains("eulaReadOnlyWebView url=file:///android_asset/eula_de.html", eula);
			Assert.Contains("eulaCloseBtn \"Schließen\"", eula);
			Assert.DoesNotContain("-- dialog", phone.Run("tap eulaCloseBtn"));
			phone.Run("swipe drawer_layout");
			string screen = Until(s => s.Contains("Total incl. VAT"), "tap chkState");
			Assert.StartsWith("== com.mivalin.android.core.MainActivity", screen);
			Assert.Contains("chkState \"ON\" [checked]", screen);
		}

		[Fact]
		public void TheMenuResetsTheOrderAfterItsConfirmAndElevenHiddenTapsCloseTheApp()
		{
			Home();
			Scan(Milk, 1);
			long order = AppManager.instance.activeOrder.id;
			phone.Run("swipe drawer_layout");
			Assert.Contains("Neuer Einkauf?", phone.Run("tap resetOrderButton"));
			string screen = phone.Run("answer cancel");
			Assert.DoesNotContain("-- dialog", screen);
			Assert.Contains("Milk", screen);
			phone.Run("tap resetOrderButton", "answer ok");
			screen = Settled(0);
			Assert.DoesNotContain("Milk", screen);
			Assert.NotEqual(order, AppManager.instance.activeOrder.id);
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
			Assert.Equal(new[] { "Closing app in 2 ...", "Closing app in 1 ..." }, toasts.GetRange(9, 2));
			Assert.Contains("(the app has closed)", screen);
		}

		[Fact]
		public void CheckoutWithItemsLeavesForCheckoutAndBackTwiceClosesTheApp()
		{
			Home();
			Assert.Contains("Keine Artikel", Until(s => s.Contains("-- dialog"), "tap checkoutButton"));
			phone.Run("answer ok");
			Scan(Milk, 1);
			phone.Run("tap checkoutButton");
			Assert.Equal(typeof(GoToCheckoutViewModel), shown[shown.Count - 1]);
			Assert.DoesNotContain("== com.mivalin.android.core.MainActivity", Until(s => !s.Contains("== com.mivalin.android.core.MainActivity")));
		}

		[Fact]
		public void BackTwiceClosesTheApp()
		{
			Home();
			Assert.Contains("-- toast \"Zum Beenden erneut Zurück drücken\"", phone.Run("back"));
			Assert.Contains("(the app has closed)", phone.Run("back"));
		}

		public void Dispose()
		{
			phone.Dispose();
		}
	}

	/// <summary>
	/// The demo backend's rules for the basket: how it reads barcodes, prices lines and calculates
	/// the order.
	/// </summary>
	public sealed class BasketRulesTests : IDisposable, IItemBarcoderUtil
	{
		private readonly Phone phone = new Phone();
		private readonly IAsyncLoader backend = Mvx.Resolve<IAsyncLoader>();
		private readonly long orderId;

		public BasketRulesTests()
		{
			orderId = Send("order/new", "1001").id;
		}

		private SmartOrder Send(string route, object body)
		{
			var bytes = backend.Load("http://demo/smart/" + route, body as string ?? JsonConvert.SerializeObject(body), CancellationToken.None).Result;
			return JsonConvert.DeserializeObject<OrderResponse>(System.Text.Encoding.UTF8.GetString(bytes)).order;
		}

		private SmartOrder Add(string barcode, int quantity = 1)
		{
			return Send("order/addItem", new { orderId, barcode, quantity });
		}

		/// <summary>Scale labels: 29, the item id in five digits, the grams in five digits, a check digit.</summary>
		public Dictionary<string, string> parseBarcode(string barcode)
		{
			return barcode.StartsWith("29") ? new Dictionary<string, string> { { "Code", barcode.Substring(2, 5).TrimStart('0') }, { "Weight", barcode.Substring(7, 5) } } : null;
		}

		public bool isWeightedItem(string barcode)
		{
			return parseBarcode(barcode) != null;
		}

		public string ManageManualBarcode(string barcode)
		{
			return barcode;
		}

		[Fact]
		public void AWeightedLineIsPricedByTheWeightInItsBarcodeElseByTheCataloguesWeight()
		{
			var line = Add("2000110000001").items[0];
			Assert.True(line.isWeightedItem);
			Assert.Equal(0.75, line.weight);
			Assert.Equal(2.24, line.price);
			Mvx.RegisterSingleton<IItemBarcoderUtil>(this);
			var order = Add("2900110012505");
			Assert.Equal("Apples (kg)", order.items[1].item.shortName);
			Assert.Equal(1.25, order.items[1].weight);
			Assert.Equal(3.74, order.items[1].price);
		}

		[Fact]
		public void AnAdditionalCodeFindsItsItemAndAnUnknownCodeIsNotFound()
		{
			Assert.Equal("Chocolate", Add("40010079").items[0].item.shortName);
			Assert.Throws<DemoOfflineItemNotFoundSmartException>(() => Add("4001999999999"));
		}

		[Fact]
		public void TheCalculationRewardsEachFullSetOfAPromotionAndDepositsAreAddedToTheirLines()
		{
			Add("4001000000086", 4);
			var order = Add("4001000000093");
			Assert.Equal(4.49, order.items[1].price);
			Assert.Equal(6.85, order.totalPrice);
			order = Send("order/basketCalculation", new { orderId });
			Assert.Equal(-0.28, Assert.Single(order.rewards).reductionPrice);
			Assert.Equal(6.57, order.totalPrice);
			Assert.Equal(5.52, order.totalGrossPrice);
			Assert.Equal(5, order.totalItems);
		}

		[Fact]
		public void TheCalculationTakesOutTheItemsItCannotTakeAsItemErrors()
		{
			Add("4001000000017");
			Add("4001000000116");
			var order = Send("order/basketCalculation", new { orderId });
			Assert.Equal("Gift card", Assert.Single(order.itemErrors).description);
			Assert.Equal("Milk 1 l", Assert.Single(order.items).item.shortName);
			Assert.Null(Add("4001000000017").itemErrors);
		}

		[Fact]
		public void DeletingTakesUnitsOffAndTheLastUnitTakesTheLine()
		{
			Add("4001000000017", 3);
			Assert.Equal(2, Send("order/deleteLine", new { orderId, barcode = "4001000000017", quantity = 1 }).items[0].quantity);
			Assert.Empty(Send("order/deleteLine", new { orderId, barcode = "4001000000017", quantity = 5 }).items);
		}

		public void Dispose()
		{
			phone.Dispose();
		}
	}
}
