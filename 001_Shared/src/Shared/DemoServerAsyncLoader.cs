using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Shared
{
	/// <summary>
	/// The backend of the demo app: it answers the requests of the screens from the demo data in
	/// the assets (demo/*.json) and from the orders it keeps in memory, with no server. A request
	/// it does not serve raises DemoOfflineOperationIsNotAllowedSmartException. Each part of the
	/// backend registers its routes: a route is the URL's path after /smart/, and its handler
	/// gets the rest of the path and the request's JSON body.
	/// </summary>
	public partial class DemoServerAsyncLoader : IAsyncLoader
	{
		private readonly object sync = new object();
		private readonly Dictionary<string, Func<string, string, object>> routes = new Dictionary<string, Func<string, string, object>>();
		private readonly Dictionary<string, JObject> data = new Dictionary<string, JObject>();
		private readonly Dictionary<string, AppUser> appUsers = new Dictionary<string, AppUser>();

		public DemoServerAsyncLoader()
		{
			routes["appUser/signIn"] = SignInAppUser;
			routes["admin/auth"] = StaffAuth;
			routes["admin/stores"] = Stores;
			routes["admin/activeOrders"] = ActiveOrders;
			routes["admin"] = Hijack;
			routes["box/count"] = BoxCount;
			routes["box/list"] = BoxList;
			routes["box/weight"] = BoxWeight;
			routes["box/image"] = BoxImage;
			routes["box/reboot"] = BoxAccepted;
			routes["box/reset"] = BoxAccepted;
			routes["intervention/unapproved"] = Unapproved;
			routes["intervention/approve"] = Approve;
			routes["order/history"] = HistoricalOrders;
			routes["invoice"] = Invoice;
			Java.Net.URL.Opener = OpenUrl;
			routes["order/new"] = NewOrder;
			routes["order/addItem"] = AddLine;
			routes["order/deleteLine"] = DeleteLine;
			routes["order/basketCalculation"] = CalculateBasket;
			routes["order/push"] = PushOrder;
			routes["sampler/signIn"] = SignInSampler;
			routes["sample/add"] = AddSample;
			routes["sample/deleteLast"] = DeleteLastSample;
			routes["order/addCart"] = AddCart;
			routes["order/addCustomer"] = AddCustomer;
			routes["order/checkout"] = Checkout;
			routes["order/posState"] = PosState;
			routes["order/sync"] = SyncOrder;
			routes["order/pay"] = PayOrder;
			routes["order/release"] = ReleaseOrder;
			routes["payment/3dsecure/token"] = Payment3DSecureToken;
		}

		public Task<byte[]> Load(string url, string body, CancellationToken cancelToken)
		{
			cancelToken.ThrowIfCancellationRequested();
			string path = new Uri(url).AbsolutePath;
			path = path.Substring(path.IndexOf("/smart/", StringComparison.Ordinal) + "/smart/".Length);
			// The longest route that the path starts with serves it; the rest of the path is its argument.
			string route = null;
			foreach (var key in routes.Keys)
			{
				if ((path == key || path.StartsWith(key + "/", StringComparison.Ordinal)) && (route == null || key.Length > route.Length))
				{
					route = key;
				}
			}
			if (route == null)
			{
				throw new DemoOfflineOperationIsNotAllowedSmartException();
			}
			string argument = path.Length > route.Length ? path.Substring(route.Length + 1) : null;
			object response;
			lock (sync)
			{
				response = routes[route](argument, body);
			}
			// A reply that takes time on the device (a box weighing the cart) ends early when cancelled.
			var later = response as Task<byte[]>;
			if (later != null)
			{
				return later.WaitAsync(cancelToken);
			}
			var bytes = response as byte[];
			if (bytes == null)
			{
				bytes = Encoding.UTF8.GetBytes(response as string ?? JsonConvert.SerializeObject(response));
			}
			return Task.FromResult(bytes);
		}

		/// <summary>
		/// The demo data of one asset, read once.
		/// </summary>
		private JObject Data(string name)
		{
			JObject json;
			if (!data.TryGetValue(name, out json))
			{
				using (var reader = new StreamReader(Android.App.Application.Context.Assets.Open("demo/" + name + ".json")))
				{
					json = JObject.Parse(reader.ReadToEnd());
				}
				data[name] = json;
			}
			return json;
		}

		/// <summary>
		/// Signs the device in: each device id gets its app user once, with the demo's options; an app
		/// version below the data's minimum is refused as incompatible.
		/// </summary>
		private object SignInAppUser(string uuid, string body)
		{
			var request = JsonConvert.DeserializeObject<AppUser>(body);
			if (request.profile != null && new Version(request.profile.appVersion) < new Version((string)Data("appUser")["minAppVersion"]))
			{
				throw new SmartException { code = SmartException.IncompatibleClientVersionExceptionCode, level = ExceptionLevel.Error };
			}
			AppUser appUser;
			if (!appUsers.TryGetValue(request.uuid, out appUser))
			{
				appUser = Data("appUser").ToObject<AppUser>();
				appUser.id += appUsers.Count;
				appUser.uuid = request.uuid;
				appUsers[request.uuid] = appUser;
			}
			appUser.profile = request.profile;
			return appUser;
		}
	}
}
