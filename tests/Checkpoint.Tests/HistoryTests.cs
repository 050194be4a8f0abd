/*
 * Each test gets its own Phone through History, which signs in and opens the history list, and
 * disposes it with using. The tests check the list's texts and back navigation. They also check
 * which invoice images the invoice screen asks for, by wrapping Java.Net.URL.Opener, and the PDF
 * file that share writes.
 */
using System.Collections.Generic;
using System.IO;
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
		/// <summary>Signs in, waits for the home screen and opens the history from the side menu.</summary>
		private static Phone History()
		{
			var phone = new Phone();
			phone.SignIn();
			// The wait ends on the first row's id, since the list may take a moment after the menu
			// tap.
			phone.Until("tap historyLayout", s => s.Contains("#historicalTransactionId"));
			return phone;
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
		public void TheViewButtonOpensTheInvoiceAndTheToggleShowsTheSecondOrWithoutOneItsPopupAndTheFirstAgain()
		{
			using (var phone = History())
			{
				// The images that the invoice screen asks the network for.
				var asked = new List<string>();
				var open = Java.Net.URL.Opener;
				// The wrapper records each address and still opens it, so the images load as
				// before.
				Java.Net.URL.Opener = url => { asked.Add(url); return open(url); };
				// Row 1 is order 5002, and its first image request shows that the invoice screen
				// has opened.
				phone.Until("row historicalTransactionsLv 1 viewHistoricalTransactionBtn", s => asked.Count == 1);
				Assert.Equal("InvoiceView", phone.Activity);
				Assert.Equal(Configuration.getInvoiceImageFullURL(5002), asked[0]);
				Assert.Contains("#switchInvoice \"OFF\" [unchecked]", phone.Until("tap switchInvoice", s => asked.Count == 2));
				Assert.Equal(Configuration.getMetroInvoiceImageForOrder(5002), asked[1]);

				phone.Run("back", "row historicalTransactionsLv 0 viewHistoricalTransactionBtn");
				// Row 0 is 5003, which has no second invoice, so the toggle raises the Title_903
				// popup instead.
				Assert.Contains("\"" + LanguageUtils.LocalizedString("Title_903") + "\"", phone.Until("tap switchInvoice", s => s.Contains("-- dialog")));
				// Closing the popup leaves the toggle on and disabled. The count goes from 2 to 5
				// as the screen asks for 5003's full, metro and full images again.
				Assert.Contains("#switchInvoice \"ON\" [checked] [disabled]", phone.Until("answer ok", s => asked.Count == 5));
				Assert.Equal(new[] { Configuration.getInvoiceImageFullURL(5003), Configuration.getMetroInvoiceImageForOrder(5003), Configuration.getInvoiceImageFullURL(5003) }, asked.GetRange(2, 3));
			}
		}

		[Fact]
		public void ShareWritesTheInvoiceDocumentAndOffersItToOtherApps()
		{
			using (var phone = History())
			{
				phone.Run("row historicalTransactionsLv 0 viewHistoricalTransactionBtn");
				Assert.Contains("-- intent android.intent.action.CHOOSER", phone.Until("tap shareLayout", s => s.Contains("-- intent")));
				// The PDF lands in external-cache under the device's data folder, and the %PDF
				// header shows that it is a PDF.
				Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(phone.DataDir, "external-cache", "invoice.pdf")));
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
	}
}
