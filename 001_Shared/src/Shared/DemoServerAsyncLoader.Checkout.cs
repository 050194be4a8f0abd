using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.OS;
using Newtonsoft.Json.Linq;

namespace Shared
{
	/// <summary>
	/// The demo backend's checkout: attaching a known cart (demo/carts.json) and a known customer
	/// (demo/customers.json), and the check of the cart in a checkout box, whose outcome the box's
	/// data gives (demo/boxes.json): "ok", "guess" (its possible missing items), "weight",
	/// "noWeight" or "intervention"; the order's store (demo/stores.json) brings its payment options.
	/// </summary>
	public partial class DemoServerAsyncLoader
	{
		private object AddCart(string argument, string body)
		{
			var request = JObject.Parse(body);
			var cart = Data("carts")["carts"].FirstOrDefault(c => (string)c["barcode"] == (string)request["cartBarcode"]);
			if (cart == null)
			{
				throw new DemoOfflineCartNotFoundSmartException();
			}
			var order = OrderOf((long?)request["orderId"], (long)request["appUserId"]);
			order.cart = cart.ToObject<Cart>();
			order.store = StoreOf((long)cart["storeId"]);
			return new OrderResponse { order = order };
		}

		private object AddCustomer(string argument, string body)
		{
			var request = JObject.Parse(body);
			string memberId = (string)request["memberId"];
			if (!Data("customers")["customers"].Any(c => (string)c == memberId))
			{
				throw new SmartException { code = 402, level = ExceptionLevel.Error };
			}
			var order = OrderOf((long)request["orderId"], 0);
			order.memberId = memberId;
			return new OrderResponse { order = order };
		}

		private object Checkout(string argument, string body)
		{
			var request = JObject.Parse(body);
			var box = Data("boxes")["boxes"].FirstOrDefault(b => (string)b["barcode"] == (string)request["scannedBarcode"]);
			if (box == null)
			{
				throw new SmartException { code = 304, level = ExceptionLevel.Error };
			}
			string outcome = (string)box["checkout"];
			if (outcome == "intervention")
			{
				throw new SmartException { code = SmartException.UnapprovedInterventionExcpetionCode, level = ExceptionLevel.Approve };
			}
			var order = OrderOf((long)request["orderId"], 0);
			var check = new ValidationDetails
			{
				isSuccessfull = outcome == "ok",
				validationReadonKey = outcome == "noWeight" ? "ScaleNoWeight" : outcome == "ok" ? null : "ValidationUnderWeight",
				possibleMissingItems = new List<GuessedItem>()
			};
			foreach (var guess in box["guesses"] ?? new JArray())
			{
				long qty = (long)guess["qty"];
				var line = order.items.FirstOrDefault(l => l.item.barcode == (string)guess["barcode"]);
				// A guess of one too many needs the line in the order; a missing item is shown as scanned 0 times.
				if (line != null || qty > 0)
				{
					var scanned = line == null ? new ScannedItem { item = ItemOf((string)guess["barcode"]) } : JObject.FromObject(line).ToObject<ScannedItem>();
					check.possibleMissingItems.Add(new GuessedItem { scannedItem = scanned, qty = qty, missingProbability = (double)guess["probability"] });
				}
			}
			var checks = order.validation == null ? new List<ValidationDetails>() : order.validation.details.ToList();
			checks.Add(check);
			order.validation = new Validation { details = checks.ToArray(), lastValidation = check };
			order.store = order.store ?? StoreOf(1);
			// The item errors belong to this reply only.
			var reply = JObject.FromObject(new OrderResponse { order = order });
			reply["order"]["itemErrors"] = box["itemErrors"];
			// The box weighs the cart for three seconds of the device's clock.
			var weighed = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
			new Handler(Looper.MainLooper).PostDelayed(() => weighed.TrySetResult(Encoding.UTF8.GetBytes(reply.ToString())), 3000);
			return weighed.Task;
		}

		private Store StoreOf(long id)
		{
			return Data("stores")["stores"].First(s => (long)s["id"] == id).ToObject<Store>();
		}
	}
}
