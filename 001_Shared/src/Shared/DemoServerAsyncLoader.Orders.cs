using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Newtonsoft.Json.Linq;

namespace Shared
{
	/// <summary>
	/// The demo backend's orders: new orders, lines added by barcode (plain, weighted and
	/// additional codes, from the catalogue in demo/items.json), lines changed and deleted, the
	/// basket calculation (rewards from the promotions, totals, item errors) and the push to the
	/// POS. Every answer is an OrderResponse with the whole order.
	/// </summary>
	public partial class DemoServerAsyncLoader
	{
		private readonly Dictionary<long, SmartOrder> orders = new Dictionary<long, SmartOrder>();
		private long lastOrderId = 7000;

		private object NewOrder(string argument, string body)
		{
			var order = new SmartOrder { id = ++lastOrderId, items = new List<ScannedItem>() };
			orders[order.id] = order;
			return Total(order, false);
		}

		/// <summary>
		/// The same barcode again raises its line's quantity; another one makes a new line.
		/// </summary>
		private object AddLine(string argument, string body)
		{
			var request = JObject.Parse(body);
			var order = orders[(long)request["orderId"]];
			string barcode = (string)request["barcode"];
			var line = order.items.FirstOrDefault(l => l.scannedBarcode == barcode);
			if (line == null)
			{
				line = NewLine(barcode);
				order.items.Add(line);
			}
			line.quantity += (int)request["quantity"];
			return Total(order, false);
		}

		/// <summary>
		/// Takes the quantity off the line, or the whole line when removeAll (or no quantity) is sent.
		/// </summary>
		private object DeleteLine(string argument, string body)
		{
			var request = JObject.Parse(body);
			var order = orders[(long)request["orderId"]];
			var line = order.items.FirstOrDefault(l => l.scannedBarcode == (string)request["barcode"]);
			if (line == null)
			{
				throw new DemoOfflineItemNotFoundSmartException();
			}
			int? quantity = (int?)request["quantity"];
			line.quantity = quantity == null || (bool?)request["removeAll"] == true ? 0 : line.quantity - quantity.Value;
			return Total(order, false);
		}

		/// <summary>
		/// Lines whose item the calculation cannot take leave the order as item errors; the
		/// promotions give their rewards.
		/// </summary>
		private object CalculateBasket(string argument, string body)
		{
			var order = orders[(long)JObject.Parse(body)["orderId"]];
			order.itemErrors = new List<ItemErrorDto>();
			foreach (var line in order.items.Where(l => (bool?)CatalogueEntry(l.item.barcode)["calculationError"] == true))
			{
				order.itemErrors.Add(new ItemErrorDto { imageFullName = line.item.image, description = line.item.shortName });
				line.quantity = 0;
			}
			return Total(order, true);
		}

		private object PushOrder(string argument, string body)
		{
			var order = orders[long.Parse(body)];
			order.pushed = true;
			return Total(order, false);
		}

		/// <summary>
		/// The item of a barcode: the barcode util says whether it carries a weight (and the code
		/// inside); the code is an item's barcode, id or additional code. A weighted item without a
		/// weight in its barcode has the catalogue's weight.
		/// </summary>
		private ScannedItem NewLine(string barcode)
		{
			var parsed = Mvx.Resolve<IItemBarcoderUtil>().parseBarcode(barcode);
			string code = parsed == null ? barcode : parsed["Code"];
			var entry = CatalogueEntry(code);
			if (entry == null)
			{
				throw new DemoOfflineItemNotFoundSmartException();
			}
			var item = entry.ToObject<Item>();
			var line = new ScannedItem { item = item, scannedBarcode = barcode, unitPrice = (double)entry["price"], isWeightedItem = (bool?)entry["weighted"] == true };
			if (line.isWeightedItem)
			{
				line.weight = parsed == null ? (double)entry["weight"] : double.Parse(parsed["Weight"]) / 1000;
			}
			if (entry["deposit"] != null)
			{
				line.hasDeposit = true;
				line.deposit = entry["deposit"].ToObject<Deposit>();
			}
			line.promotions = Data("items")["promotions"].ToObject<List<Promotion>>().Where(p => p.barcode == item.barcode).ToList();
			return line;
		}

		private JObject CatalogueEntry(string code)
		{
			return Data("items")["items"].Cast<JObject>().FirstOrDefault(i => (string)i["barcode"] == code || (string)i["id"] == code
				|| (i["additionalIdentifiers"] != null && i["additionalIdentifiers"].Any(a => (string)a["code"] == code)));
		}

		/// <summary>
		/// Line prices (a weighted line by its weight, a deposit on each unit), the rewards when
		/// calculating (each full set of a promotion's minimum quantity costs its discounted price),
		/// the count and the totals with and without VAT.
		/// </summary>
		private OrderResponse Total(SmartOrder order, bool calculate)
		{
			order.items.RemoveAll(l => l.quantity <= 0);
			foreach (var line in order.items)
			{
				double unit = line.isWeightedItem ? line.unitPrice * line.weight : line.unitPrice;
				line.price = Math.Round((unit + (line.deposit == null ? 0 : line.deposit.price)) * line.quantity, 2);
			}
			order.rewards = new List<PriceReductionReward>();
			if (!calculate)
			{
				order.itemErrors = null;
			}
			else
			{
				foreach (var promotion in Data("items")["promotions"].ToObject<List<Promotion>>())
				{
					var lines = order.items.Where(l => l.item.barcode == promotion.barcode).ToList();
					int sets = (int)(lines.Sum(l => l.quantity) / promotion.minimumQuantity);
					if (sets > 0)
					{
						double reduction = sets * (promotion.discountedPrice - promotion.minimumQuantity * lines[0].unitPrice);
						order.rewards.Add(new PriceReductionReward { reductionPrice = Math.Round(reduction, 2), relatedPormotion = promotion, relatedItems = lines });
					}
				}
			}
			double total = order.items.Sum(l => l.price) + order.rewards.Sum(r => r.reductionPrice);
			order.totalItems = order.items.Sum(l => l.quantity);
			order.totalPrice = Math.Round(total, 2);
			order.totalGrossPrice = Math.Round(total / (1 + (double)Data("items")["vat"]), 2);
			return new OrderResponse { order = order };
		}
	}
}
