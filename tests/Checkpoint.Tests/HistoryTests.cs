using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Widget;
using Cirrious.CrossCore;
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	/// <summary>
	/// History and invoices: the side menu's past orders (demo user 1001: 5003 without a second
	/// invoice, 5002 and 5001 with one), their invoices, share and back.
	/// </summary>
	public class HistoryTests
	{
		/// <summary>Signs in, waits for the home screen and opens the history from the side menu as the given app user.</summary>
		private static Phone History(long appUserId = 1001)
		{
			var phone = new Phone();
			phone.SignIn();
			AppManager.instance.appUser.id = appUserId;
			phone.Until("tap historyLayout", s => s.Contains("#historicalTransactionId") || s.Contains("-- dialog"));
			return phone;
		}

		/// <summary>Runs the command; the screen once it meets the condition (work on the device's threads may take a moment).</summary>
		private static string Until(Phone phone, string command, Func<string, bool> condition)
		{
			return phone.Until(command, condition);
		}

		private static Bitmap Invoice(Phone phone)
		{
			return ((ImageView)phone.Host.Find("invoicepdfview")).ImageBitmap;
		}

		[Fact]
		public void HistoryListsThePastOrdersWithIdTimeAndAmount()
		{
			using (var phone = History())
			{
				string screen = phone.Run("show");
				Assert.Equal("HistoricalTransactionsView", phone.Activity);
				Assert.Contains("#historicalTransactionId \"5002\"", screen);
				Assert.Contains("#historicalTransactionDate \"2024-05-10 09:15\"", screen);
				Assert.Contains("#historicalTransactionAmount \"57.85\"", screen);
			}
		}

		[Fact]
		public void AUserWithoutPastOrdersGetsTheNoHistoricalOrdersPopup()
		{
			using (var phone = History(1002))
			{
				string screen = phone.Run("show");
				Assert.Contains("\"" + LanguageUtils.LocalizedString("Title_60001") + "\"", screen);
				Assert.DoesNotContain("#historicalTransactionId", screen);
			}
		}

		[Fact]
		public void TheViewButtonOpensTheInvoiceAndTheToggleShowsTheSecond()
		{
			using (var phone = History())
			{
				phone.Run("row historicalTransactionsLv 1 viewHistoricalTransactionBtn");
				Assert.Equal("InvoiceView", phone.Activity);
				var first = Invoice(phone);
				Assert.NotNull(first);
				string screen = phone.Run("tap switchInvoice");
				Assert.Contains("#switchInvoice \"OFF\" [unchecked]", screen);
				Assert.DoesNotContain("-- dialog", screen);
				Assert.NotNull(Invoice(phone));
				Assert.NotSame(first, Invoice(phone));
			}
		}

		[Fact]
		public void AnOrderWithoutTheSecondInvoiceShowsItsPopupAndStaysOnTheFirst()
		{
			using (var phone = History())
			{
				phone.Run("row historicalTransactionsLv 0 viewHistoricalTransactionBtn");
				string screen = phone.Run("tap switchInvoice");
				Assert.Contains("\"" + LanguageUtils.LocalizedString("Title_903") + "\"", screen);
				Assert.Contains("#switchInvoice \"ON\" [checked] [disabled]", phone.Run("answer ok"));
				Assert.NotNull(Invoice(phone));
			}
		}

		[Fact]
		public void ShareWritesTheInvoiceDocumentAndOffersItToOtherApps()
		{
			using (var phone = History())
			{
				phone.Run("row historicalTransactionsLv 0 viewHistoricalTransactionBtn");
				Assert.Contains("-- intent android.intent.action.CHOOSER", Until(phone, "tap shareLayout", s => s.Contains("-- intent")));
				Assert.StartsWith("%PDF", File.ReadAllText(System.IO.Path.Combine(phone.DataDir, "external-cache", "invoice.pdf")));
			}
		}

		[Fact]
		public void BackFromTheInvoiceReturnsToTheHistoryAndBackFromTheHistoryToHome()
		{
			using (var phone = History())
			{
				phone.Run("row historicalTransactionsLv 0 viewHistoricalTransactionBtn", "back");
				Assert.Equal("HistoricalTransactionsView", phone.Activity);
				phone.Run("back");
				Assert.Equal("MainActivity", phone.Activity);
			}
		}

		[Fact]
		public void TheBackendServesTheSecondInvoiceOnlyForOrdersThatHaveIt()
		{
			using (var phone = History())
			{
				var loader = Mvx.Resolve<IAsyncLoader>();
				Func<string, byte[]> load = url => loader.Load(url, null, CancellationToken.None).Result;
				Assert.StartsWith("%PDF", Encoding.ASCII.GetString(load(Configuration.getInvoiceDocumentFullURL(5002, true))));
				Assert.Equal(0x89, load(Configuration.getMetroInvoiceImageForOrder(5002))[0]);
				Assert.Equal("PNG", Encoding.ASCII.GetString(load(Configuration.getInvoiceImageFullURL(5003)), 1, 3));
				Assert.Throws<MetroInvoiceNotFoundSmartException>(() => load(Configuration.getInvoiceDocumentFullURL(5003, true)));
				Assert.Throws<MetroInvoiceNotFoundSmartException>(() => load(Configuration.getMetroInvoiceImageForOrder(5003)));
			}
		}

		[Fact]
		public async Task AMissingDocumentLeavesNothingToShareAndMarksTheInvoiceOffline()
		{
			using (var phone = History())
			{
				var vm = new InvoiceViewModel();
				vm.Init(5003);
				await vm.ShowInvoice(false);
				Assert.Null(vm.Invoice);
				Assert.True(vm.isOffline);
				Assert.Contains("\"" + LanguageUtils.LocalizedString("Title_903") + "\"", phone.Run("show"));
				phone.Run("answer ok");
				await vm.ShowInvoice(true);
				Assert.NotNull(vm.Invoice);
				Assert.False(vm.isOffline);
			}
		}
	}
}
