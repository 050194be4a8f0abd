using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;

[assembly: InternalsVisibleTo("Checkpoint.Tests")]

namespace Shared
{
	/// <summary>
	/// The demo backend's payment: an order's POS state (its status, and the bags of demo/bags.json
	/// until they are chosen), the sync of its lines with the bags (the order then waits at the
	/// POS), its payment with a 3-D Secure token, and the release of a user's order. The POS and the
	/// 3-D Secure token service stand in for billing services: the POS pays no order unless test
	/// code has it pay the orders that wait there; the token service answers unpaid ("Error_80001")
	/// unless test code approves, and then with a token that pays once.
	/// </summary>
	public partial class DemoServerAsyncLoader
	{
		/// <summary>
		/// Only tests may have the token service approve.
		/// </summary>
		internal static bool Approve3DSecure;

		/// <summary>
		/// Only tests may have the POS pay.
		/// </summary>
		internal static bool PayAtPos;

		private readonly HashSet<string> tokens = new HashSet<string>();

		/// <summary>
		/// Releases the user's order (the body is the app user's id): the demo serves one device, so
		/// every order that is not paid expires.
		/// </summary>
		private object ReleaseOrder(string argument, string appUserId)
		{
			foreach (var order in orders.Values.Where(o => o.status != OrderStatus.Paid))
			{
				order.status = OrderStatus.Expired;
			}
			return new BaseResponse();
		}

		private object PosState(string orderId, string body)
		{
			var order = orders[long.Parse(orderId)];
			if (PayAtPos && order.status == OrderStatus.Pending)
			{
				order.status = OrderStatus.Paid;
			}
			bool chosen = order.status == OrderStatus.Pending || order.status == OrderStatus.Paid;
			return new JObject { ["order"] = JObject.FromObject(order), ["bags"] = chosen ? new JArray() : Data("bags")["bags"] };
		}

		private object SyncOrder(string argument, string body)
		{
			var request = JObject.Parse(body);
			var order = orders[(long)request["orderId"]];
			order.items = request["scannedItems"].ToObject<List<ScannedItem>>();
			order.status = OrderStatus.Pending;
			return Total(order, true);
		}

		private object Payment3DSecureToken(string argument, string uuid)
		{
			if (!Approve3DSecure)
			{
				return "Error_80001";
			}
			string token = "TOKEN" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
			tokens.Add(token);
			return token;
		}

		private object PayOrder(string argument, string body)
		{
			var payment = JObject.Parse(body);
			if (!tokens.Remove((string)payment["paymentToken"] ?? ""))
			{
				throw new GeneralSmartException();
			}
			var order = orders[(long)payment["orderId"]];
			order.status = OrderStatus.Paid;
			order.checkoutTimeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			return new OrderResponse { order = order };
		}
	}
}
