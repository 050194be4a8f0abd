using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Shared
{
	/// <summary>
	/// Goes on with the payment option that the shopper has (the only one the store offers).
	/// </summary>
	public static class PaymentOptionsManager
	{
		/// <summary>
		/// Shows the payment options' screen, where the option is paid.
		/// </summary>
		public static void HandlePaymentOption(PaymentOption option)
		{
			Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(MvxViewModelRequest<PaymentOptionsViewModel>.GetDefaultRequest());
		}
	}
}
