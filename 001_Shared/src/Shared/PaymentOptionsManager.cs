using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Shared
{
	/// <summary>
	/// Starts the payment of a payment option: at the POS, or by card.
	/// </summary>
	public static class PaymentOptionsManager
	{
		public static void HandlePaymentOption(PaymentOption option)
		{
			var request = option.name == "CreditCard" ? MvxViewModelRequest<UserDetailsViewModel>.GetDefaultRequest() : MvxViewModelRequest<PosPaymentViewModel>.GetDefaultRequest();
			Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(request);
		}
	}
}
