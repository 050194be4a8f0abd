/*
 * Shows the active order's id and its total price rounded to two decimals, and offers a way back
 * to MainViewModel. load copies both values from AppManager's active order on the main thread.
 */
using System;
using System.Linq.Expressions;
using Acr.UserDialogs;
using Shared.MivaLin.Model;
using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
	public class InterventionViewModel : BaseCheckoutViewModel
	{
		private SmartOrder order;
		private double _price;

		public override void Start()
		{
			base.Start();
			load();
		}

		private void load(){
			InvokeOnMainThread(() =>
			{
				order = AppManager.instance.activeOrder;
				_price = AppManager.instance.activeOrder.totalPrice;
				_orderId = order.id + "";
				RaiseAllPropertiesChanged();
			});
		}

		public string Price{
			// The value is rounded on every read, so 12.3456 shows as "12.35". The setter parses
			// text with the current culture.
			get { return Math.Round(_price, 2) + ""; }
			set { _price = double.Parse(value); RaisePropertyChanged(() => Price); }
		}
		public IMvxCommand GoMainView
		{ 
			get
			{
				return new MvxCommand(() =>
				{
					ShowViewModel<MainViewModel>();
				});
			}
			set
			{

			}
		}
	}
}
