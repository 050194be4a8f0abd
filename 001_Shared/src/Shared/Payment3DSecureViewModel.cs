using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared.MivaLin.Model;

namespace Shared
{
	/// <summary>
	/// The 3-D Secure check of the user's card: the page (Url) runs the check; the token service's
	/// answer then pays the order with its token, or shows the error of its code.
	/// </summary>
	public class Payment3DSecureViewModel : BaseViewModel
	{
		public string Url
		{
			get { return Configuration.getPayment3DSecurePageFullUrl(AppManager.instance.activeOrder.id); }
		}

		public void HandleErrorResponse(IMvxViewDispatcher dispatcher, string code)
		{
			var request = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest();
			request.ParameterValues["errorText"] = "Description_" + code;
			dispatcher.ShowViewModel(request);
		}

		/// <summary>
		/// Pays the order with the token; the success screen follows.
		/// </summary>
		public void payTransaction(string token)
		{
			var order = AppManager.instance.activeOrder;
			GeneralAsyncLoad(Configuration.getPayOrderFullURL(), new Payment(order.id, null, token, order.totalPrice), (response, silent) =>
			{
				order.status = OrderStatus.Paid;
				ShowViewModel<OkStatusViewModel>();
			});
		}
	}
}
