namespace Shared
{
	/// <summary>
	/// Pays at the store's POS (the payment screens follow).
	/// </summary>
	public class PosPaymentViewModel : MenuViewModel
	{
	}
}
