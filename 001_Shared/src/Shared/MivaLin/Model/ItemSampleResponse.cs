/*
 * An item with its unattached samples; toObj builds one from JSON through Newtonsoft.Json's
 * DeserializeObject.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Shared.MivaLin.Model
{
	public class ItemSampleResponse
	{
		public String itemId { get; set; }
		public String barcode { get; set; }
		public String description { get; set; }
		public List<UnattachedSample> samples { get; set; }

		public static ItemSampleResponse toObj(String json)
		{
			return JsonConvert.DeserializeObject<ItemSampleResponse>(json);
		}
	}
}
