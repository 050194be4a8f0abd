/*
 * Holds, with no behaviour of its own, an approval outcome tied to an order id: approver, message,
 * affected items, free-form arguments and whether approval is required.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Shared.MivaLin.Model;

namespace Shared
{
	public class AbstractInterventionResult
	{
		public long id { get; set; }
		public bool approved { get; set; }
		public string approverId { get; set; }
		public string message { get; set; }
		public long orderId { get; set; }
		public List<Item> items { get; set; }
		public string arguments { get; set; }
		public bool approvalRequired { get; set; }
	}
	
}
