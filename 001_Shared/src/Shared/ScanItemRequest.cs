/*
 * Request adding a barcode to the active order with a quantity that defaults to 1.
 */
namespace Shared
{
	public class ScanItemRequest : BaseOrderRequest
	{
		public string barcode;
		public int quantity;

		public ScanItemRequest(string barcode, int quantity = 1)
		{
			this.barcode = barcode;
			this.quantity = quantity;
		}
	}
}
