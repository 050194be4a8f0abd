using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.OS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Shared
{
	/// <summary>
	/// The demo backend's checkout: attaching a known cart (demo/carts.json; without an order a new
	/// one) and a known customer (demo/customers.json), and the check of the cart in a checkout box.
	/// The check runs the basket calculation (its item errors, and the box's, come with the
	/// answer); its outcome is the box's (demo/boxes.json): "ok", "guess" (with the box's possible
	/// missing items), "weight", "noWeight" or "intervention". The order's store (demo/stores.json) brings its
	/// payment options.
	/// </summary>
	public partial class DemoServerAsyncLoader
	{
		/// <summary>
		/// A cart's code attaches the cart; a whole cart (the sampler's) takes its new weight.
		/// </summary>
		private object AddCart(string argument, string body)
		{
			var request = JObject.Parse(body);
			if (request["cartBarcode"] == null)
			{
				return AddCartWeight(argument, body);
			}
			var cart = Data("carts")["carts"].FirstOrDefault(c => (string)c["barcode"] == (string)request["cartBarcode"]);
			if (cart == null)
			{
				throw new DemoOfflineCartNotFoundSmartException();
			}
			long? orderId = (long?)request["orderId"];
			var order = orderId == null ? ((OrderResponse)NewOrder(null, null)).order : orders[orderId.Value];
			order.cart = cart.ToObject<Cart>();
			order.store = StoreOf((string)cart["storeId"]).ToObject<Store>();
			return Total(order, false);
		}

		private object AddCustomer(string argument, string body)
		{
			var request = JObject.Parse(body);
			string memberId = (string)request["memberId"];
			if (!Data("customers")["customers"].Any(c => (string)c == memberId))
			{
				throw new SmartException { code = SmartException.CustomerNotFoundExceptionCode, level = ExceptionLevel.Error };
			}
			var order = orders[(long)request["orderId"]];
			order.memberId = memberId;
			return Total(order, false);
		}

		private object Checkout(string argument, string body)
		{
			var request = JObject.Parse(body);
			var box = Data("boxes")["boxes"].FirstOrDefault(b => (string)b["barcode"] == (string)request["scannedBarcode"]);
			if (box == null)
			{
				throw new SmartException { code = SmartException.SmartBoxNotFoundExceptionCode, level = ExceptionLevel.Error };
			}
			string outcome = (string)box["checkout"];
			if (outcome == "intervention")
			{
				throw new SmartException { code = SmartException.UnapprovedInterventionExcpetionCode, level = ExceptionLevel.Approve };
			}
			var order = ((OrderResponse)CalculateBasket(argument, body)).order;
			order.itemErrors.AddRange(box["itemErrors"] == null ? new List<ItemErrorDto>() : box["itemErrors"].ToObject<List<ItemErrorDto>>());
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
				// One too many needs its line in the order; a missing item may be scanned 0 times.
				if (line != null || qty > 0)
				{
					var scanned = line ?? NewLine((string)guess["barcode"]);
					check.possibleMissingItems.Add(new GuessedItem { scannedItem = scanned, qty = qty, missingProbability = (double)guess["probability"] });
				}
			}
			var checks = order.validation == null ? new List<ValidationDetails>() : order.validation.details.ToList();
			checks.Add(check);
			order.validation = new Validation { details = checks.ToArray(), lastValidation = check };
			order.store = order.store ?? StoreOf("1").ToObject<Store>();
			// The box weighs the cart for three seconds of the device's clock.
			byte[] reply = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new OrderResponse { order = order }));
			var weighed = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
			new Handler(Looper.MainLooper).PostDelayed(() => weighed.TrySetResult(reply), 3000);
			return weighed.Task;
		}
	}
}
