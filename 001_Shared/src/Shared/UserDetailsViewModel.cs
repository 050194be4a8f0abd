using System;

namespace Shared
{
	/// <summary>
	/// The card form: it hands a checked card payment to the payment service through the screen
	/// (SaleRequested), which generates the sale and pays it.
	/// </summary>
	public class UserDetailsViewModel : MenuViewModel
	{
		public string RegisterSubscriberSuccess { get; set; }

		/// <summary>
		/// Raised with the payment to generate the sale for.
		/// </summary>
		public event Action<MobilePaymentArgs> SaleRequested;

		public double Price
		{
			get { return AppManager.instance.activeOrder.totalPrice; }
		}

		public void payTransaction(MobilePaymentArgs args)
		{
			SaleRequested?.Invoke(args);
		}
	}
}
