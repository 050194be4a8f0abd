namespace Shared
{
	/// <summary>
	/// A way to pay that a store offers.
	/// </summary>
	public class PaymentOption
	{
		public string name {get;set;}
	}
}
