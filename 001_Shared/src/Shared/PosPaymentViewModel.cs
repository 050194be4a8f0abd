using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Newtonsoft.Json;

namespace Shared
{
	/// <summary>
	/// Payment at the POS: the order's POS state brings the store's bags; +, − and the quantity list
	/// change them and the total; done syncs the order with its bags, then the screen shows the
	/// order's code for the checkout, asking the POS state until the POS reports the order paid.
	/// </summary>
	public class PosPaymentViewModel : MenuViewModel
	{
		private ObservableCollection<ScannedItem> _bags;
		private bool _finishedWithBags;
		private int _refreshRow = -1;
		private MvxSubscriptionToken addToken;
		private MvxSubscriptionToken deleteToken;

		/// <summary>
		/// True when the last change added to a bag.
		/// </summary>
		public bool isPlusTapped;

		public double Price
		{
			get { return _price; }
			set
			{
				_price = value;
				RaisePropertyChanged(() => Price);
			}
		}

		public string OrderId
		{
			get { return AppManager.instance.activeOrder.id.ToString(); }
		}

		public ObservableCollection<ScannedItem> Bags
		{
			get { return _bags; }
			set
			{
				_bags = value;
				RaisePropertyChanged(() => Bags);
			}
		}

		public bool FinishedWithBags
		{
			get { return _finishedWithBags; }
			set
			{
				_finishedWithBags = value;
				RaisePropertyChanged(() => FinishedWithBags);
			}
		}

		public bool RefreshTable { get; set; }

		/// <summary>
		/// The row of the bag that changed last; -1 is none.
		/// </summary>
		public int RefreshRow
		{
			get { return _refreshRow; }
			set
			{
				_refreshRow = value;
				RaisePropertyChanged(() => RefreshRow);
			}
		}

		/// <summary>
		/// The POS reports the order paid: the success screen follows.
		/// </summary>
		public bool PosPaymentComplete
		{
			set
			{
				if (value)
				{
					ShowViewModel<OkStatusViewModel>();
				}
			}
		}

		public override void Start()
		{
			base.Start();
			_messenger = Mvx.Resolve<IMvxMessenger>();
			Price = AppManager.instance.activeOrder.totalPrice;
			LoadPosState();
		}

		/// <summary>
		/// Loads the order's POS state: its status, and the bags to choose while it still waits for them.
		/// </summary>
		public Task<bool> LoadPosState()
		{
			return GeneralAsyncLoad(Configuration.getOrderPosStateFullURL(AppManager.instance.activeOrder.id), (response, silent) =>
			{
				var state = JsonConvert.DeserializeObject<PosState>(Encoding.UTF8.GetString(response));
				AppManager.instance.activeOrder.status = state.order.status;
				Bags = new ObservableCollection<ScannedItem>(state.bags ?? new List<ScannedItem>());
			});
		}

		public override void SubscribeMessenger()
		{
			addToken = _messenger.Subscribe<AddItemMessage>(m => ChangeBag(m.scannedItem, 1));
			deleteToken = _messenger.Subscribe<DeleteItemMessage>(m => ChangeBag(m.scannedItem, -1));
		}

		public override void UnsubsribeMessenger()
		{
			if (addToken != null)
			{
				_messenger.Unsubscribe<AddItemMessage>(addToken);
				_messenger.Unsubscribe<DeleteItemMessage>(deleteToken);
				addToken = null;
			}
		}

		/// <summary>
		/// A pick in the quantity list: the bag's quantity changes by delta.
		/// </summary>
		public void addQuantityFromSpinner(ScannedItem bag, int delta)
		{
			ChangeBag(bag, delta);
		}

		/// <summary>
		/// A bag's quantity changes by delta (never below 0), and the total with it.
		/// </summary>
		private void ChangeBag(ScannedItem bag, int delta)
		{
			int index = Bags == null ? -1 : Bags.IndexOf(bag);
			if (index < 0 || bag.quantity + delta < 0)
			{
				return;
			}
			bag.quantity += delta;
			bag.price = Math.Round(bag.quantity * bag.unitPrice, 2);
			isPlusTapped = delta >= 0;
			Price = Math.Round(Price + delta * bag.unitPrice, 2);
			RefreshRow = index;
		}

		/// <summary>
		/// Sends the order's lines with the chosen bags; the order that comes back waits at the POS.
		/// </summary>
		public void SyncOrderToServer()
		{
			var request = new OrderSyncRequest();
			request.scannedItems = (request.scannedItems ?? new List<ScannedItem>()).Concat(Bags.Where(b => b.quantity > 0)).ToList();
			GeneralAsyncLoad(Configuration.getSyncOrderFullURL(), request, (response, silent) =>
			{
				AppManager.instance.activeOrder = JsonConvert.DeserializeObject<OrderResponse>(Encoding.UTF8.GetString(response)).order;
				Price = AppManager.instance.activeOrder.totalPrice;
				FinishedWithBags = true;
			});
		}

		/// <summary>
		/// The order's state at the POS and the bags it offers.
		/// </summary>
		private class PosState
		{
			public SmartOrder order { get; set; }
			public List<ScannedItem> bags { get; set; }
		}
	}
}
