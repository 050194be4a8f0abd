using System;
using System.Collections.ObjectModel;
using System.Text;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Shared
{
	/// <summary>
	/// The scan screen: the active order's lines and totals. Each scan, quantity change or deletion
	/// goes to the backend, whose order replaces the active one; with basket calculation on for
	/// the app user, the backend then recalculates the order (rewards, totals, item errors).
	/// </summary>
	public class MainViewModel : MenuViewModel
	{
		protected string _cartId;
		protected double _totalGrossPrice;
		private ObservableCollection<ScannedItem> _scannedItems = new ObservableCollection<ScannedItem>();
		private bool _shouldPerformBasketCalculation;
		private MvxSubscriptionToken _addItemToken;

		public MainViewModel()
		{
			_messenger = Mvx.Resolve<IMvxMessenger>();
			FinishedBasketCalculation = true;
		}

		/// <summary>
		/// Shows the active order; without one the basket is empty until the first scan.
		/// </summary>
		public override void Start()
		{
			base.Start();
			if (CheckAppUserIsActive("MainViewModel") && AppManager.instance.activeOrder != null)
			{
				updateView();
			}
		}

		public ObservableCollection<ScannedItem> ScannedItems
		{
			get { return _scannedItems; }
			set
			{
				_scannedItems = value;
				RaisePropertyChanged(() => ScannedItems);
			}
		}

		/// <summary>
		/// The total with VAT, rounded to two decimals.
		/// </summary>
		public string Price
		{
			get { return Math.Round(_price, 2).ToString(); }
		}

		/// <summary>
		/// The total without VAT, rounded to two decimals.
		/// </summary>
		public string TotalGrossPrice
		{
			get { return Math.Round(_totalGrossPrice, 2).ToString(); }
		}

		/// <summary>
		/// The side menu's view of the order: its Count is the number of items.
		/// </summary>
		public MenuViewModel Menu
		{
			get { return this; }
		}

		/// <summary>
		/// Set to ask the view for a basket calculation; the view clears it when it starts one.
		/// </summary>
		public bool ShouldPerformBasketCalculation
		{
			get { return _shouldPerformBasketCalculation; }
			set
			{
				_shouldPerformBasketCalculation = value;
				RaisePropertyChanged(() => ShouldPerformBasketCalculation);
			}
		}

		/// <summary>
		/// False while a basket calculation is under way.
		/// </summary>
		public bool FinishedBasketCalculation { get; set; }

		/// <summary>
		/// True while the shopper's checkout waits for the basket calculation's item errors.
		/// </summary>
		public bool didClickedOnCheckout { get; set; }

		/// <summary>
		/// The first line starts the app user's order.
		/// </summary>
		public async void AddItem(string barcode, int quantity)
		{
			AppManager.instance.LastScanned = barcode;
			if (AppManager.instance.activeOrder == null && !await GeneralAsyncLoad(Configuration.getNewOrderFullURL(), AppManager.instance.appUser.id, (bytes, silent) => ReadOrder(bytes)))
			{
				return;
			}
			await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL(), new ScanItemRequest(barcode, quantity), ProcessOrderResponse);
		}

		public void DeleteItem(string barcode, int quantity)
		{
			GeneralAsyncLoad(Configuration.deleteLineFullURL(), new DeleteItemRequest(barcode, quantity), ProcessOrderResponse);
		}

		/// <summary>
		/// Asks the backend to calculate the order; FinishedBasketCalculation is true again when it
		/// answered, also after a failure.
		/// </summary>
		public void CallBasketCalculation()
		{
			FinishedBasketCalculation = false;
			GeneralAsyncLoad(Configuration.getBasketCalculationFullURL(), new OrderSyncRequest(), (bytes, silent) =>
			{
				ReadOrder(bytes);
				FinishedBasketCalculation = true;
			}, false, exception => FinishedBasketCalculation = true);
		}

		private void ProcessOrderResponse(byte[] bytes, bool silent)
		{
			ReadOrder(bytes);
			if (AppManager.instance.appUser.useBasketCalculation)
			{
				ShouldPerformBasketCalculation = true;
			}
		}

		private void ReadOrder(byte[] bytes)
		{
			var response = JsonConvert.DeserializeObject<OrderResponse>(Encoding.UTF8.GetString(bytes));
			if (response.order != null)
			{
				AppManager.instance.activeOrder = response.order;
				updateView();
			}
		}

		protected override void OrderReset()
		{
			updateView();
		}

		/// <summary>
		/// Shows the active order: its lines, totals and count.
		/// </summary>
		public void updateView()
		{
			InvokeOnMainThread(() =>
			{
				var order = AppManager.instance.activeOrder;
				_price = order.totalPrice;
				_totalGrossPrice = order.totalGrossPrice;
				_count = order.totalItems;
				_orderId = order.id.ToString();
				ScannedItems = new ObservableCollection<ScannedItem>(order.items);
				RaiseAllPropertiesChanged();
			});
		}

		public IMvxCommand GoCheckout
		{
			get
			{
				return new MvxCommand(() =>
				{
					if (_count == 0)
					{
						Mvx.Resolve<ISmartPopup>().PopupDisplayer(new NoItemsInOrderSmartException(), this);
						return;
					}
					didClickedOnCheckout = true;
					ShowViewModel<GoToCheckoutViewModel>();
				});
			}
		}

		/// <summary>
		/// Staff open the order's rescan; for anyone else the tap does nothing.
		/// </summary>
		public IMvxCommand GoAdminOrderView
		{
			get
			{
				return new MvxCommand(() =>
				{
					if (IsStaff)
					{
						ShowViewModel<AdminOrderViewModel>();
					}
				});
			}
		}

		/// <summary>
		/// A line's add button sends an AddItemMessage: one more of its item.
		/// </summary>
		public override void SubscribeMessenger()
		{
			if (_addItemToken == null)
			{
				_addItemToken = _messenger.Subscribe<AddItemMessage>(message => AddItem(message.scannedItem.scannedBarcode, 1));
			}
		}

		public override void UnsubsribeMessenger()
		{
			if (_addItemToken != null)
			{
				_messenger.Unsubscribe<AddItemMessage>(_addItemToken);
				_addItemToken = null;
			}
		}
	}
}
