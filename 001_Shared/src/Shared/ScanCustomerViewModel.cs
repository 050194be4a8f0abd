using System.Text;
using Newtonsoft.Json;

namespace Shared
{
	/// <summary>
	/// Attaches the scanned customer card to the order, then goes back to the basket.
	/// </summary>
	public class ScanCustomerViewModel : MenuViewModel
	{
		public async void addCustomer(string memberId)
		{
			await GeneralAsyncLoad(Configuration.getAddCustomerFullURL(), new ScanCustomerRequest(memberId), ProcessResponse);
		}

		private void ProcessResponse(byte[] byteContent, bool silent)
		{
			AppManager.instance.activeOrder = JsonConvert.DeserializeObject<OrderResponse>(Encoding.UTF8.GetString(byteContent)).order;
			ShowViewModel<MainViewModel>();
		}
	}
}
