/*
 * Request body pairing a cart barcode with the current user id and the active order id, which
 * stays null when no order is active.
 */
namespace Shared
{
    public class AddCartRequest
    {                
        public long? orderId;
        public long appUserId;
        public string cartBarcode;

        public AddCartRequest(string cartBarcode)
        {            
            orderId = AppManager.instance.activeOrder?.id;
            appUserId = AppManager.instance.appUser.id;
            this.cartBarcode = cartBarcode;
        }
    }

}
