using System;
using System.Text;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Shared
{
	/// <summary>
	/// Base of the screens with the side menu: the order's totals they show, the menu's commands
	/// and the checks they share.
	/// </summary>
	public class MenuViewModel : BaseViewModel
	{
		protected int _count;
		protected string _orderId;
		protected double _price;
		protected IMvxMessenger _messenger;

		public int Count
		{
			get { return _count; }
			set
			{
				_count = value;
				RaisePropertyChanged(() => Count);
			}
		}

		/// <summary>
		/// Whether an admin or an operator is signed in.
		/// </summary>
		protected static bool IsStaff
		{
			get { return AppManager.instance.settings.IsAdmin || AppManager.instance.settings.IsOperator; }
		}

		/// <summary>
		/// Staff go to the admin dashboard; anyone else to the settings, where staff sign in.
		/// </summary>
		public IMvxCommand GoAdmin
		{
			get
			{
				return new MvxCommand(() =>
				{
					if (IsStaff)
					{
						ShowViewModel<AdminDashboardViewModel>();
					}
					else
					{
						ShowViewModel<SettingsViewModel>();
					}
				});
			}
		}

		/// <summary>
		/// The side menu's history entry: the user's past orders.
		/// </summary>
		public IMvxCommand History
		{
			get { return new MvxCommand(() => ShowViewModel<HistoricalTransactionsViewModel>()); }
		}

		/// <summary>
		/// Docking on the charger (the charger listener's OnEntered) releases the order and returns
		/// to the splash screen.
		/// </summary>
		public void ReturnToSplash(object sender, EventArgs e)
		{
			new ReleaseOrderViewModel().Start();
		}

		/// <summary>
		/// Starts a new, empty order for the app user; it becomes the active order.
		/// </summary>
		public IMvxCommand NewOrder
		{
			get
			{
				return new MvxCommand(() => GeneralAsyncLoad(Configuration.getNewOrderFullURL(), AppManager.instance.appUser.id, (bytes, silent) =>
				{
					AppManager.instance.activeOrder = JsonConvert.DeserializeObject<OrderResponse>(Encoding.UTF8.GetString(bytes)).order;
					OrderReset();
				}));
			}
		}

		/// <summary>
		/// Staff send the active order to the POS, where the shopper pays.
		/// </summary>
		public IMvxCommand PushToPos
		{
			get
			{
				return new MvxCommand(() => GeneralAsyncLoad(Configuration.getPushOrderFullURL(), AppManager.instance.activeOrder.id, (bytes, silent) =>
				{
					AppManager.instance.activeOrder = JsonConvert.DeserializeObject<OrderResponse>(Encoding.UTF8.GetString(bytes)).order;
					Mvx.Resolve<ISmartPopup>().PopupDisplayer(new OrderPushedSuccessSmartException(), this);
				}));
			}
		}

		/// <summary>
		/// The new order is active: the scan screen shows it.
		/// </summary>
		protected virtual void OrderReset()
		{
			ShowViewModel<MainViewModel>();
		}

		public void GoToApproveIntervention()
		{
			ShowViewModel<InterventionViewModel>();
		}

		/// <summary>
		/// Without a signed-in app user the app starts again at the splash screen.
		/// </summary>
		public bool CheckAppUserIsActive(string callerClassName)
		{
			if (AppManager.instance.appUser != null)
			{
				return true;
			}
			Mvx.Trace(callerClassName + ": no app user, back to the splash screen");
			ShowViewModel<SplashScreenViewModel>();
			return false;
		}

		/// <summary>
		/// Reports the error of a request that was sent silently; an unapproved intervention asks
		/// to go to the intervention screen.
		/// </summary>
		public void ScanErrorResponse(SmartException exception)
		{
			if (exception.code != SmartException.UnapprovedInterventionExcpetionCode)
			{
				ReportError(exception);
				return;
			}
			Mvx.Resolve<ISmartPopup>().ConfirmDisplayer((confirm) =>
			{
				if (confirm)
				{
					GoToApproveIntervention();
				}
			}, exception, this, LanguageUtils.LocalizedString("goToIntervention"));
		}
	}
}
