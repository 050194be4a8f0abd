using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Shared
{
	/// <summary>
	/// The demo backend's history: the user's past orders (demo/history.json, by app user id) and
	/// each order's invoices, blank placeholders of their kind (a PNG picture, a PDF document). Only
	/// the orders marked "metro" in the data have the second ("metro") invoice.
	/// </summary>
	public partial class DemoServerAsyncLoader
	{
		private static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR42mP4DwABAQEAHLCMmQAAAABJRU5ErkJggg==");
		private const string BlankPdf = "%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>> endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>> endobj\n3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 200]>> endobj\n"
			+ "xref\n0 4\n0000000000 65535 f \n0000000009 00000 n \n0000000053 00000 n \n0000000103 00000 n \ntrailer<</Size 4/Root 1 0 R>>\nstartxref\n167\n%%EOF\n";

		private object HistoricalOrders(string appUserId, string body)
		{
			var orders = Data("history")[appUserId ?? ""] as JArray;
			if (orders == null || orders.Count == 0)
			{
				throw new NoHistoricalOrdersSmartException();
			}
			return orders;
		}

		/// <summary>
		/// The argument is "&lt;order id&gt;/&lt;kind&gt;": image and document are the invoice,
		/// metro and metroDocument the second invoice.
		/// </summary>
		private object Invoice(string argument, string body)
		{
			var parts = (argument ?? "").Split('/');
			string kind = parts.Length == 2 ? parts[1] : null;
			if (kind != null && kind.StartsWith("metro", StringComparison.Ordinal)
				&& !Data("history").Properties().SelectMany(p => p.Value).Any(o => (string)o["id"] == parts[0] && (bool?)o["metro"] == true))
			{
				throw new MetroInvoiceNotFoundSmartException();
			}
			if (kind == "image" || kind == "metro")
			{
				return BlankPng;
			}
			if (kind == "document" || kind == "metroDocument")
			{
				return Encoding.ASCII.GetBytes(BlankPdf);
			}
			throw new HistoryInvoiceNotFoundSmartException();
		}

		/// <summary>
		/// The device's URL streams (the invoice pictures) come from this backend; what it does not
		/// serve is a FileNotFoundException, as an HTTP 404 is.
		/// </summary>
		private Stream OpenUrl(string url)
		{
			try
			{
				return new MemoryStream(Load(url, null, CancellationToken.None).Result);
			}
			catch (SmartException)
			{
				throw new Java.IO.FileNotFoundException(url);
			}
		}
	}
}
