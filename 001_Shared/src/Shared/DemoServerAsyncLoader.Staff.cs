using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using Shared.MivaLin.Utils;

namespace Shared
{
	/// <summary>
	/// The demo backend's staff part: the sign-in, checked against the HMAC of the password
	/// (demo/staff.json), and the stores with their active orders, boxes and unapproved
	/// interventions (demo/stores.json). The demo has no devices: a box answers with the last
	/// weight of its scale, a blank image and an accepted reboot or reset.
	/// </summary>
	public partial class DemoServerAsyncLoader
	{
		/// <summary>
		/// The staff member (without the password) whose password matches, else the sampler's
		/// answer: the same URL opens the sampler's settings.
		/// </summary>
		private object StaffAuth(string userName, string password)
		{
			var staff = Data("staff");
			string hash = HashUtils.HmacCalc(password ?? "", (string)staff["secret"]);
			var user = staff["users"].FirstOrDefault(u => (string)u["userName"] == userName && (string)u["password"] == hash);
			return user == null ? AuthSampler(userName, password) : user.ToObject<User>();
		}

		private IEnumerable<JToken> AllStores
		{
			get { return Data("stores")["stores"]; }
		}

		private JToken StoreOf(string storeId)
		{
			return AllStores.First(s => (string)s["id"] == storeId);
		}

		/// <summary>The first element of a store's list (orders, boxes, interventions) with the id.</summary>
		private JToken Find(string list, string id)
		{
			var found = Lookup(list, id);
			if (found == null)
			{
				throw new DemoOfflineOperationIsNotAllowedSmartException();
			}
			return found;
		}

		private JToken Lookup(string list, string id)
		{
			return AllStores.SelectMany(s => s[list]).FirstOrDefault(x => (string)x["id"] == id);
		}

		private object Stores(string argument, string body)
		{
			return AllStores.Select(s => s.ToObject<Store>()).ToList();
		}

		/// <summary>
		/// The rows of the dashboard: id, item count, price, validation reason, weight gap; the
		/// store's orders that are not pushed yet and, in the first store, the shoppers' orders.
		/// </summary>
		private object ActiveOrders(string argument, string storeId)
		{
			var rows = StoreOf(storeId)["orders"].Where(o => !orders.ContainsKey((long)o["id"]) || !orders[(long)o["id"]].pushed)
				.Select(o => new object[] { (long)o["id"], (long)o["totalItems"], (double)o["totalPrice"], (string)o["validationReason"], (double)o["weightGap"] }).ToList();
			if (storeId == (string)AllStores.First()["id"])
			{
				rows.AddRange(orders.Values.Where(o => !o.pushed && o.items.Count > 0 && Lookup("orders", o.id.ToString()) == null)
					.Select(o => new object[] { o.id, (long)o.totalItems, o.totalPrice, "", 0.0 }));
			}
			return rows;
		}

		/// <summary>
		/// admin/{adminId}/hijack/{orderId}: the staff member takes the order over; it joins the
		/// orders in memory, so it can be pushed to the POS.
		/// </summary>
		private object Hijack(string argument, string body)
		{
			var parts = (argument ?? "").Split('/');
			if (parts.Length != 3 || parts[1] != "hijack")
			{
				throw new DemoOfflineOperationIsNotAllowedSmartException();
			}
			SmartOrder order;
			if (!orders.TryGetValue(long.Parse(parts[2]), out order))
			{
				order = Find("orders", parts[2]).ToObject<SmartOrder>();
				orders[order.id] = order;
			}
			return order;
		}

		private object BoxCount(string argument, string storeId)
		{
			return StoreOf(storeId)["boxes"].Count();
		}

		private object BoxList(string argument, string storeId)
		{
			return StoreOf(storeId)["boxes"];
		}

		/// <summary>The last weight of the box's scale; a code that is no store's box is the sampler's box.</summary>
		private object BoxWeight(string argument, string boxId)
		{
			var box = Lookup("boxes", boxId);
			return box == null ? SampleBoxWeight(argument, boxId) : ((double)box["scale"]["lastWeight"]).ToString(CultureInfo.InvariantCulture);
		}

		private object BoxImage(string argument, string boxId)
		{
			Find("boxes", boxId);
			return BlankPng;
		}

		private object BoxAccepted(string argument, string boxId)
		{
			Find("boxes", boxId);
			return true;
		}

		private object Unapproved(string argument, string storeId)
		{
			return StoreOf(storeId)["interventions"].Where(i => (bool?)i["approved"] != true).ToList();
		}

		private object Approve(string argument, string body)
		{
			var request = JObject.Parse(body);
			var intervention = Find("interventions", (string)request["id"]);
			intervention["approved"] = true;
			intervention["approverId"] = request["approverId"];
			return true;
		}
	}
}
