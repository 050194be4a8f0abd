using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared.MivaLin.Model;
using Shared.MivaLin.Utils;

namespace Shared
{
	/// <summary>
	/// The sampler's part of the demo backend: samplers (samplers.json), the items that they weigh
	/// and the boxes' scales (samples.json), with the samples kept in memory.
	/// </summary>
	public partial class DemoServerAsyncLoader
	{
		private readonly Dictionary<string, User> samplers = new Dictionary<string, User>();
		private List<ItemSampleResponse> sampledItems;

		/// <summary>
		/// Signs a sampler in by user name; a name the demo does not know becomes a new sampler.
		/// </summary>
		private object SignInSampler(string argument, string body)
		{
			string userName = JsonConvert.DeserializeObject<User>(body).userName ?? "";
			User sampler;
			if (!samplers.TryGetValue(userName, out sampler))
			{
				var known = Sampler(userName);
				sampler = known == null ? new User { id = 100 + samplers.Count, userName = userName, name = userName } : known.ToObject<User>();
				samplers[userName] = sampler;
			}
			return sampler;
		}

		/// <summary>
		/// The sampler's settings open with the sampler's own password (kept as its HMAC with the
		/// data's secret): the user, or null for a wrong password.
		/// </summary>
		private object AuthSampler(string userName, string password)
		{
			var sampler = Sampler(userName);
			string hash = HashUtils.HmacCalc(password ?? "", (string)Data("samplers")["secret"]);
			return sampler != null && (string)sampler["password"] == hash ? sampler.ToObject<User>() : null;
		}

		private JToken Sampler(string userName)
		{
			foreach (var sampler in Data("samplers")["samplers"])
			{
				if ((string)sampler["userName"] == userName)
				{
					return sampler;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds a sample to the item of the URL's id, else to the item of its barcode; answers the
		/// item with its samples.
		/// </summary>
		private object AddSample(string itemId, string body)
		{
			var sample = JsonConvert.DeserializeObject<UnattachedSample>(body);
			var item = SampledItem(itemId, sample.barcode);
			item.samples.Add(sample);
			return item;
		}

		/// <summary>
		/// Removes the last sample of the item of the URL's id, else of the barcode sent; answers the
		/// item with its samples.
		/// </summary>
		private object DeleteLastSample(string itemId, string barcode)
		{
			var item = SampledItem(itemId, barcode);
			if (item.samples.Count > 0)
			{
				item.samples.RemoveAt(item.samples.Count - 1);
			}
			return item;
		}

		/// <summary>
		/// The item by id, else by barcode; an unknown one raises SamplingItemNotFoundSmartException.
		/// </summary>
		private ItemSampleResponse SampledItem(string itemId, string barcode)
		{
			if (sampledItems == null)
			{
				sampledItems = Data("samples")["items"].ToObject<List<ItemSampleResponse>>();
			}
			var item = sampledItems.Find(i => itemId != null ? i.itemId == itemId : i.barcode == barcode);
			if (item == null)
			{
				throw new SamplingItemNotFoundSmartException();
			}
			return item;
		}

		/// <summary>
		/// The weight on a box's scale in grams, by the box's code (0 for a box the demo does not know).
		/// </summary>
		private object SampleBoxWeight(string argument, string boxCode)
		{
			var weight = Data("samples")["boxes"][boxCode ?? ""];
			return ((double?)weight ?? 0).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Takes a cart with its new weight and answers the cart.
		/// </summary>
		private object AddCartWeight(string argument, string body)
		{
			return JsonConvert.DeserializeObject<Cart>(body);
		}
	}
}
