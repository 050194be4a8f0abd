/*
 * Runs the checkout request for the current box and sends the user on according to the server's
 * validation of the order. On Start, if the app user is active, it shows the active order's id,
 * count and price, then posts a CheckoutRequest. The response replaces AppManager's active order
 * unless the scale reported no weight. With no item errors the user goes to payment or to a
 * missing-items view; otherwise the basket-calculation popup flag is raised. Finished becomes true
 * once a response or a reported error arrives.
 */
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace Shared
{
    public class VerifyCartViewModel : MenuViewModel
    {
        public bool Finished = false;
        private bool _showBasketCalculationErrorPopup;
        private double _price;

        
        /// <summary>
        /// Raises a change notification so the view can react by showing the popup.
        /// </summary>
        public bool ShowBasketCalculationErrorPopup
        {
            get { return this._showBasketCalculationErrorPopup; }
            set
            {
                this._showBasketCalculationErrorPopup = value;
                this.RaisePropertyChanged(() => ShowBasketCalculationErrorPopup);
            }
        }

        public override void Start()
        {
            base.Start();
            load();
        }

        private async void load()
        {
			if (CheckAppUserIsActive ("VerifyCartViewModel")) {
				this.InvokeOnMainThread (() => {
					_orderId = AppManager.instance.activeOrder.id.ToString ();
					_count =AppManager.instance.activeOrder.totalItems;
					_price =AppManager.instance.activeOrder.totalPrice;
					this.RaiseAllPropertiesChanged ();
				});
				var request = new CheckoutRequest (AppManager.instance.BoxId);
				await GeneralAsyncLoad (Configuration.checkoutFullURL (), request, this.ProcessResponse, true, ScanErrorResponse);
			}
        }

        public string Price
        {
            get
            {
                return Math.Round(_price, 2).ToString();
            }
            set
            {
                _price = Double.Parse(value);
                this.RaisePropertyChanged(() => this.Price);
            }
        }

		private void ProcessResponse(byte[] byteContent, bool silent)
		{
			string s = System.Text.Encoding.UTF8.GetString(byteContent);
			this.Finished = true;


			var response = JsonConvert.DeserializeObject<OrderResponse>(s);
			var newOrder = response.order;
			// A scale that reported no weight raises WaveNoScaleSmartException and leaves the
			// previous active order in place.
			if (newOrder.validation.lastValidation.validationReadonKey == "ScaleNoWeight") {
				this.ReportError (new WaveNoScaleSmartException ());
				return;
			}
			AppManager.instance.activeOrder = newOrder;
			// A null or empty error list counts as no errors.
			if (newOrder.itemErrors == null || newOrder.itemErrors.Count == 0) {
				moveForeward ();
				return;
			}

			this.ShowBasketCalculationErrorPopup = true;

		}


		public void moveForeward(){
			SmartOrder order = AppManager.instance.activeOrder;
			// A pushed or validated order goes to payment. With exactly one option it is handled
			// at once, and with zero or several the options screen is shown.
			if (order.pushed || order.validation.lastValidation.isSuccessfull) {
				if (AppManager.instance.activeOrder.store.PaymentOptions.Count == 1) {
					PaymentOptionsManager.HandlePaymentOption (AppManager.instance.activeOrder.store.PaymentOptions [0]);
					return;
				}
				this.ShowViewModel<PaymentOptionsViewModel>();
				return;
			}
			// A failed validation with guessed missing items shows EwpsAndGuessViewModel; with
			// none it shows EwpsViewModel.
			List<GuessedItem> guesses = order.validation.lastValidation.possibleMissingItems;
			if (guesses != null && guesses.Count > 0) {
				this.ShowViewModel<EwpsAndGuessViewModel>();
				return;
			}
			this.ShowViewModel<EwpsViewModel>();
		}

		public override void BaseReportError(SmartException exception, string url, object obj, Action<byte[], bool> responseStreamHandler, bool silent = false)
        {
            // Marks the run finished before base error handling takes over.
            Finished = true;
			base.BaseReportError (exception, url, obj, responseStreamHandler,silent);
        }

        public override void ReportError(SmartException exception)
        {
            // An operation-not-allowed error keeps the box and shows a plain popup. Every other
            // error clears BoxId and returns to GoToCheckoutViewModel once the popup's action
            // runs.
            if (exception.code == SmartException.OperationNotAllowedExcpetionCode)
            {
                Cirrious.CrossCore.Mvx.Resolve<ISmartPopup>().PopupDisplayer(exception, this, null);
                return;
            }
            showErrorWithMessage(exception);
        }

		private void showErrorWithMessage(SmartException exception)
		{
			Cirrious.CrossCore.Mvx.Resolve<ISmartPopup>().PopupDisplayer(exception, this, (obj) =>
				{
					AppManager.instance.BoxId = null;
					base.ShowViewModel<GoToCheckoutViewModel>();
				});
		}

		public override void OperationCanceled(){
			// A timeout takes the same path as other errors: the box is cleared and checkout
			// starts again.
			showErrorWithMessage (new TimeOutSmartException ());
		}

        public override void SubscribeMessenger()
        {
        }

    }
}
