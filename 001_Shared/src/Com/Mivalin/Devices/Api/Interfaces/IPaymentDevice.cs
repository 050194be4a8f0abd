namespace Com.Mivalin.Devices.Api.Interfaces
{
	/// <summary>
	/// A payment device of the store, which the payment screens may pay on.
	/// </summary>
	public interface IPaymentDevice
	{
	}
}
