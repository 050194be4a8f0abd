using System.Collections.ObjectModel;

namespace Shared
{
	/// <summary>
	/// Lists the ways to pay that the order's store offers; choosing one starts it.
	/// </summary>
	public class PaymentOptionsViewModel : MenuViewModel
	{
		public ObservableCollection<PaymentOption> Options
		{
			get { return AppManager.instance.activeOrder.store.PaymentOptions; }
		}

		public void ChooseOption(int position)
		{
			PaymentOptionsManager.HandlePaymentOption(Options[position]);
		}
	}
}
