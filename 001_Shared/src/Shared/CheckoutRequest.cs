/*
 * Checkout request carrying a scanned barcode; the order id comes from the base constructor.
 */
namespace Shared
{
    public class CheckoutRequest : BaseOrderRequest
    {
        public string scannedBarcode;

        public CheckoutRequest(string scannedBarcode)
        {
            this.scannedBarcode = scannedBarcode;
        }
    }
}
