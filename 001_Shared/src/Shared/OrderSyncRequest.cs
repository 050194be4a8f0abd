/*
 * Sync request that sends the active order's scanned items list together with the order id set by
 * the base.
 */
using System.Collections.Generic;
using MivaLinObjects;

namespace Shared
{
	public class OrderSyncRequest : BaseOrderRequest
	{
		public List<ScannedItem> scannedItems;

		public OrderSyncRequest()
		{
			scannedItems = AppManager.instance.activeOrder.items;
		}
	}
}
