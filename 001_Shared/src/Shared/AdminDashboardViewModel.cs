/*
 * Loads the store's active orders for an admin, shows them as a list that can be narrowed by
 * order-id prefix, and opens a chosen order. Start calls GetOrders, whose response handler parses
 * the JSON rows into _results and then calls UpdateView, which copies them into _lastOrders and
 * _filteredOrders on the main thread. GetOrders is async void, so the UpdateView call that follows
 * it in load may run before any response has arrived. Picking an order fetches it with a second
 * request, stores it as AppManager's active order and shows AdminOrderViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Cirrious.CrossCore;

namespace Shared
{
    public class AdminDashboardViewModel : MenuViewModel
    {

		public bool ActiveOrders;

		private long _adminId;
		private long _totalOrders;
		private string _searchString;
		/// <summary>
		/// Rows from the latest response. ConvertResults clears and refills this same instance each
		/// time.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<OrderSearchResult> _results = new System.Collections.ObjectModel.ObservableCollection<OrderSearchResult>();
		private System.Collections.ObjectModel.ObservableCollection<OrderSearchResult> _filteredOrders;
		/// <summary>
		/// Snapshot copy of _results that the view lists and that search filters.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<OrderSearchResult> _lastOrders = new System.Collections.ObjectModel.ObservableCollection<OrderSearchResult>();

        public override void Start()
        {
            base.Start();
            load();
        }

        private void load()
        {
			GetOrders ();
			UpdateView ();
        }

		private void UpdateView(){
            if (_results != null)
                this.InvokeOnMainThread(() =>
                {
					_adminId = AppManager.instance.settings.Operator.id;
					// Copying into a new collection means a later Clear in ConvertResults does not
					// empty the list already bound to the view.
					_lastOrders = new System.Collections.ObjectModel.ObservableCollection<OrderSearchResult>(_results);
					_filteredOrders = _lastOrders;
					// Resets the search so the filtered list is the full snapshot again.
					_searchString = null;
					_totalOrders = _results.Count();

					this.RaiseAllPropertiesChanged();
				});
		}

		public async void GetOrders ()
		{
			
			await GeneralAsyncLoad (Configuration.getActiveOrdersForStore (), AppManager.instance.settings.OperatorStoreId, this.processOrdersResponse,false);
		}

		public string AdminId {
            get
            {
				// Prefixes the localized admin label, so id 7 reads as that label, a space, then
				// 7.
				return LanguageUtils.LocalizedString("admin") + " " + _adminId;
            }
            set
            {
				// Expects just the digits. The labelled text the getter returns would make
				// long.Parse throw FormatException.
				_adminId = long.Parse(value);
                this.RaisePropertyChanged(() => this.AdminId);
            }
        }

		public string TotalOrders {
			get {
				return _totalOrders.ToString ();
			}
		}

		public string SearchString  {
			get
			{
				return _searchString;
			}
			set
			{
				_searchString = value;
				if (string.IsNullOrEmpty (value)) {
					_filteredOrders = _lastOrders;
				} else {
					// Prefix match on the decimal id text: searching "12" keeps ids 12, 120 and
					// 1234 but not 312.
					_filteredOrders = new System.Collections.ObjectModel.ObservableCollection<OrderSearchResult>(_lastOrders.Where(o=>o.id.ToString().StartsWith (value)).ToList());
				}
				this.RaisePropertyChanged (() => this.SearchString);
				this.RaisePropertyChanged (() => this.FilteredOrders);
			}
		}

		public System.Collections.ObjectModel.ObservableCollection<OrderSearchResult> FilteredOrders {
			get{
				return _filteredOrders;
			}
		}



		public System.Collections.ObjectModel.ObservableCollection<OrderSearchResult> LastOrders {
			get{
				return _lastOrders;
			}
			set{
				_lastOrders = value;
				this.RaisePropertyChanged (() => this.LastOrders);
			}
		}

		private void processOrdersResponse(byte[] byteContent, bool silent)
		{
			string s = System.Text.Encoding.UTF8.GetString(byteContent);
			// Locking keeps two overlapping responses from interleaving their Clear and Add calls
			// on _results.
			lock(this)	{
				List<object[]> rows = JsonConvert.DeserializeObject<List<object[]>>(s);
				this.ConvertResults(rows);
				this.UpdateView();
			}
		}

		/// <summary>
		/// Each row is positional: id, item count, price, validation reason, weight gap. Json.NET
		/// yields long for integers and double for decimals, so a whole-number price like 5 arrives
		/// as long; Convert takes either.
		/// </summary>
		private void ConvertResults(List<object[]> results){
			_results.Clear();
			foreach (var row in results) {
				var order = new OrderSearchResult ();
				// Unboxing to long needs a JSON integer; a decimal value here throws
				// InvalidCastException.
				order.id = (long)row [0];
				order.totalItems = (long)row [1];
				order.totalPrice = Convert.ToDouble (row [2]);
				order.validationReason = (string)row [3];
				order.weightGap = Convert.ToDouble (row [4]);
				_results.Add (order);
			}

		}
			

		public async Task navigateToAdminOrderView (OrderSearchResult order)
		{
				// Uses _adminId as set by UpdateView, which is 0 until the first orders response
				// has been applied.
				await GeneralAsyncLoad (Configuration.getHijackOrderFullURL (_adminId,order.id), this.processHijackOrderResponse,false);
		}

		private void processHijackOrderResponse(byte[] byteContent, bool silent)
		{
			string s = System.Text.Encoding.UTF8.GetString(byteContent);
				AppManager.instance.activeOrder = JsonConvert.DeserializeObject<SmartOrder>(s);
			this.ShowViewModel<AdminOrderViewModel>(null);
		}


        public override void ReportError(SmartException exception)
        {
            // A pushed-order error shows a plain popup with no callback and skips the base error
            // handling.
            if(exception.code == SmartException.OrderPushedExcpetionCode)
            {
                Cirrious.CrossCore.Mvx.Resolve<ISmartPopup>().PopupDisplayer(exception, this, null);
                return;
            }

            base.ReportError(exception);
        }


        /// <summary>
        /// Empty override, so this view model subscribes to no messages.
        /// </summary>
        public override void SubscribeMessenger()
        {
        }

    }
}
