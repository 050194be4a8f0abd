/*
 * Data holder for one scan: barcode, quantity and weight.
 */
using Newtonsoft.Json;

namespace Shared
{
	public class LocalScan
	{
		public int quantity { get; set; }
		public string barcode { get; set; }
		public double weight { get; set; }
		public LocalScan ()
		{
		}
	}
}
