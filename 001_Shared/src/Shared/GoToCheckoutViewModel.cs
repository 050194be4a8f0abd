/*
 * Shows the active order's totals before checkout and leads on to cart verification. On Start, and
 * only if CheckAppUserIsActive passes, updateView copies price, gross price, item count, reduced
 * price and order id from AppManager's active order on the main thread. It then raises change
 * notifications for all properties. An unapproved-intervention error asks the user to confirm
 * before going to intervention approval.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;

namespace Shared
{
    public class GoToCheckoutViewModel : MenuViewModel
    {
        private SmartOrder order;
		private string _reductedPrice;
        private double _price;
        protected double _totalGrossPrice;


        public override void Start()
        {
            base.Start();
            load();
        }

        private void load()
        {
            this.updateView();
        }

        public void updateView()
        {
            if (CheckAppUserIsActive("GoToCheckoutViewModel"))
            {
                this.InvokeOnMainThread(() =>
                    {
                        order = AppManager.instance.activeOrder;
                        _price = AppManager.instance.activeOrder.totalPrice;
						_totalGrossPrice = AppManager.instance.activeOrder.totalGrossPrice;
						// _count and _orderId are inherited fields that the base view model
						// exposes.
						_count = AppManager.instance.activeOrder.totalItems;
						_reductedPrice = Commons.GetReductedPrice();
						_orderId = AppManager.instance.activeOrder.id.ToString();
                        this.RaiseAllPropertiesChanged();
                    });
            }
        }

        private async void ProcessSyncResponse(HttpResponseMessage response, bool silent)
        {
            var json = await response.Content.ReadAsStringAsync();
        }

        public void goToVerify()
        {
            this.ShowViewModel<VerifyCartViewModel>();
        }

		public string ReductedPrice{
			get{
				return _reductedPrice;
			}
			set{
				_reductedPrice = value;
				this.RaisePropertyChanged (() => this.ReductedPrice);
			}
		}

        public string Price
        {
            get
            {
                // Rounds to two places and formats with the current culture: 3.14159 shows as
                // 3.14.
                return Math.Round(_price, 2).ToString();
            }
            set
            {
                // Parses with the current culture, so non-numeric text throws FormatException.
                _price = Double.Parse(value);
                this.RaisePropertyChanged(() => this.Price);
            }
        }

        public string TotalGrossPrice
        {
            get
            {
                return Math.Round(_totalGrossPrice, 2).ToString();
            }
            set
            {
                _totalGrossPrice = Double.Parse(value);
                this.RaisePropertyChanged(() => this.TotalGrossPrice);
            }
        }


        public override void SubscribeMessenger()
        {
        }

        public override void ReportError(SmartException exception)
        {
            
            if (exception.code == SmartException.UnapprovedInterventionExcpetionCode)
            {
                // Only a confirm goes to GoToApproveIntervention. A cancel does nothing more, and
                // the return skips base error handling either way.
                Cirrious.CrossCore.Mvx.Resolve<ISmartPopup>().ConfirmDisplayer((bool confirm) => { 
					if (confirm) {
						GoToApproveIntervention();
					}
				},exception,this,LanguageUtils.LocalizedString("goToIntervention"));
                return;
            }

            base.ReportError(exception);
        }
		
    }
}
