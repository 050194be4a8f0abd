namespace Shared
{
	/// <summary>
	/// The choice of how to pay for a verified order.
	/// </summary>
	public class PaymentOptionsViewModel : MenuViewModel
	{
	}
}
