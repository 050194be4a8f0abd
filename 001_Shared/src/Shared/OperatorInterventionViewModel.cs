/*
 * Lists intervention results that await operator approval and lets the operator approve them.
 * Start loads either the active order's unapproved results or those of the operator's store,
 * depending on the flag Init parsed. ProcessResponse localizes each message and replaces both the
 * full and the filtered list, and SearchString narrows the filtered list by order-id prefix.
 * Approving sends one result, shows a success popup when the server answers true, and reloads the
 * list. A network failure on any request offers to retry that same request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

using Newtonsoft.Json;

namespace Shared
{
    public class OperatorInterventionViewModel : MenuViewModel
    {
        /// <summary>
        /// Set only by Init; it chooses between the order-scoped and the store-scoped list.
        /// </summary>
        private bool onlyOrder;
        private long _storeId;
        private List<InterventionItemWrapper> _filteredinterventionResults = new List<InterventionItemWrapper>();
        private List<InterventionItemWrapper> _interventionResults = new List<InterventionItemWrapper>();
        private string _searchString;

        /// <summary>
        /// TryParse accepts "true" or "false" in any case. Null or any other text leaves the flag
        /// false, so the store list is loaded.
        /// </summary>
        public void Init(string onlyOrder)
		{
			Boolean.TryParse(onlyOrder, out this.onlyOrder);
		}

        public override void Start()
        {
            base.Start();
            load();
        }

        /// <summary>
        /// Both branches feed ProcessResponse. The order branch reads activeOrder, which must be
        /// set whenever onlyOrder is true.
        /// </summary>
        private async void load()
        {
			if (onlyOrder)
			{
				long orderId = AppManager.instance.activeOrder.id;
				await GeneralAsyncLoad(Configuration.getUnapprovedInterventionResultsForOrder(), orderId, ProcessResponse, false);
				return;
			}
            _storeId = AppManager.instance.settings.OperatorStoreId;
            await GeneralAsyncLoad(Configuration.getUnApprovedInterventionsFullURL(), _storeId, ProcessResponse, false);
        }

        public string SearchString
        {
            get
            {
                return _searchString;
            }
            set
            {
                this._searchString = value;
                // Null or empty restores the full list by reference, not as a copy. Otherwise it
                // keeps results whose order id starts with the value: "12" keeps 123 and 1200 but
                // not 312.
                if (string.IsNullOrEmpty(value))
                {
                    _filteredinterventionResults = _interventionResults;
                }
                else {
                    _filteredinterventionResults = this._interventionResults.Where(ir => ir.orderId.ToString().StartsWith(value)).ToList();
                }
                RaisePropertyChanged(() => SearchString);
                RaisePropertyChanged(() => FilteredInterventions);
            }
        }

        public List<InterventionItemWrapper> FilteredInterventions
        {
            get
            {
                return _filteredinterventionResults;
            }
            set
            {
                _filteredinterventionResults = value;
                RaisePropertyChanged(() => FilteredInterventions);
            }
        }

        public List<InterventionItemWrapper> Interventions
        {
            get
            {
                return _interventionResults;
            }
            set
            {
                _interventionResults = value;
                RaisePropertyChanged(() => Interventions);
            }
        }

        /// <summary>
        /// A new command is built on every read, and invoking it approves at once, with no
        /// confirmation step.
        /// </summary>
        public IMvxCommand InterventionSelectedCommand
        {
            get
            {
                return new MvxCommand<AbstractInterventionResult>((interventionResult) => ApproveInterventionResult(interventionResult));
            }
        }

        public async void ApproveInterventionResult(AbstractInterventionResult interventionResult)
        {
            // Stamps the operator's name on the result before it is sent.
            interventionResult.approverId = AppManager.instance.settings.operatorName;
            await GeneralAsyncLoad(Configuration.getApproveInterventionFullURL(), interventionResult, ProcessApproveResponse, false);
        }

        public void GoToMenu(long storeId)
        {
            AppManager.instance.settings.OperatorStoreId = storeId;
            ShowViewModel<OperatorMenuViewModel>();
        }

        private void ProcessResponse(byte[] byteContent, bool silent)
        {
            string content = Encoding.UTF8.GetString(byteContent);
            List<AbstractInterventionResult> interventionResultList = JsonConvert.DeserializeObject<List<AbstractInterventionResult>>(content);
            List<InterventionItemWrapper> interventionResults = new List<InterventionItemWrapper>();
            foreach (AbstractInterventionResult interventionResult in interventionResultList)
            {
                // The message field holds a localization key whose text is a format string, filled
                // from the ';'-separated arguments. For example, "Item {0} at {1}" with "A;5"
                // gives "Item A at 5". The arguments field must be non-null, and a placeholder
                // beyond the argument count throws FormatException.
                string formatString = LanguageUtils.LocalizedString(interventionResult.message);
                string[] args = interventionResult.arguments.Split(';');
                interventionResult.message = String.Format(formatString, args);
                interventionResults.Add(new InterventionItemWrapper(interventionResult, this));
            }
            InvokeOnMainThread(delegate
            {
                _interventionResults = interventionResults;
                _filteredinterventionResults = _interventionResults;
                // Clearing the search runs the setter again, so any earlier filter is dropped
                // after each reload.
                SearchString = null;
                RaiseAllPropertiesChanged();
            });
        }

        private void ProcessApproveResponse(byte[] byteContent, bool silent)
        {
            string content = Encoding.UTF8.GetString(byteContent);
            bool result = JsonConvert.DeserializeObject<bool>(content);            
            InvokeOnMainThread(delegate
            {
                if(result){
                    Mvx.Resolve<ISmartPopup>().PopupDisplayer(new OrderPushedSuccessSmartException(), this);
                }
            });
            // Reloads whatever the result was, and from outside the main-thread block, so the new
            // request starts without waiting for the popup.
            this.load();
        }

		public override void BaseReportError(SmartException exception, string url, object obj, Action<byte[], bool> responseStreamHandler, bool silent = false)
		{
			// A network failure becomes a try-again/cancel confirm, and OK replays the same url,
			// payload and handler. A repeated failure comes back here, so retries go on as long as
			// the operator keeps confirming. Every other error goes to the base handler.
			if (exception is NetworkSmartException)
			{
				Mvx.Resolve<ISmartPopup>().ConfirmDisplayer (async (result) => {
					if(result){
						await GeneralAsyncLoad(url, obj, responseStreamHandler,silent);
					}
				},new NetworkTryAgainSmartException(), this, LanguageUtils.LocalizedString("tryAgain"), LanguageUtils.LocalizedString("cancel"));
				return;
			}
			base.BaseReportError (exception, url, obj, responseStreamHandler, silent);
		}

        public override void SubscribeMessenger()
        {
        }
	}   
}
