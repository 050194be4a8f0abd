/*
 * Request to remove an item by barcode from the active order, either as a quantity (default 1) or
 * as all of it.
 */
namespace Shared
{
	public class DeleteItemRequest : BaseOrderRequest
	{
		public string barcode;
		public int? quantity;
		public bool? removeAll;

		public DeleteItemRequest(string barcode, int quantity = 1)
		{
			this.barcode = barcode;
			this.quantity = quantity;
		}

        public DeleteItemRequest(string barcode, bool removeAll, int quantity = 1)
        {
            this.barcode = barcode;
			this.quantity = quantity;
            this.removeAll = removeAll;
            // When removeAll is true, quantity becomes null; when it is false, the given quantity
            // is kept.
            if(removeAll)
            {
                this.quantity = null;
            }
        }
	}
}
