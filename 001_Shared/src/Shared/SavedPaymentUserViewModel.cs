namespace Shared
{
	/// <summary>
	/// Paying with the card the payment service keeps for this user: the swipe goes through the
	/// 3-D Secure check; another card goes to the card form.
	/// </summary>
	public class SavedPaymentUserViewModel : MenuViewModel
	{
		public double Price
		{
			get { return AppManager.instance.activeOrder.totalPrice; }
		}

		public void payTransaction()
		{
			ShowViewModel<Payment3DSecureViewModel>();
		}

		public void UseDifferentCard()
		{
			ShowViewModel<UserDetailsViewModel>();
		}
	}
}
