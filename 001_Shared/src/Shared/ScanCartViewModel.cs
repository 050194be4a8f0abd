using System.Text;
using Newtonsoft.Json;

namespace Shared
{
	/// <summary>
	/// Attaches the scanned cart to the order; an order without a customer then asks for one.
	/// </summary>
	public class ScanCartViewModel : MenuViewModel
	{
		public async void addCart(string cartBarcode)
		{
			await GeneralAsyncLoad(Configuration.getAddCartFullURL(), new AddCartRequest(cartBarcode), ProcessResponse);
		}

		private void ProcessResponse(byte[] byteContent, bool silent)
		{
			var order = JsonConvert.DeserializeObject<OrderResponse>(Encoding.UTF8.GetString(byteContent)).order;
			AppManager.instance.activeOrder = order;
			AppManager.instance.Cart = order.cart;
			if (string.IsNullOrEmpty(order.memberId))
			{
				ShowViewModel<ScanCustomerViewModel>();
			}
			else
			{
				ShowViewModel<MainViewModel>();
			}
		}
	}
}
