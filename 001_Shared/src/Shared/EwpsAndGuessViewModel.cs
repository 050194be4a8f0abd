/*
 * Lists the order's possibly missing items from its last validation and lets the user add or
 * remove one unit of each. A tap and an AddGuessedItemMessage both run AddItemCommand. Each change
 * sends a request through GeneralAsyncLoad, and its response replaces
 * AppManager.instance.activeOrder, the prices and the count. The matching local row's quantity is
 * then adjusted, and ReloadIndex tells the view which row to redraw. lastBarcode carries the
 * barcode from the command to the response handlers.
 */
using System;
using System.Linq;
using System.Text;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Shared
{
	public class EwpsAndGuessViewModel : BaseCheckoutViewModel
	{
		private ObservableCollection<GuessedItem> _guessedItems = new ObservableCollection<GuessedItem>();
		/// <summary>
		/// -1 means no single row is known to need a redraw.
		/// </summary>
		private int _reloadIndex = -1;

		/// <summary>
		/// The token is static, so only one instance's handler stays subscribed at a time.
		/// </summary>
		private static MvxSubscriptionToken _tokenAdd;
		private string lastBarcode;

		private double _price;
		protected double _totalGrossPrice;

		public EwpsAndGuessViewModel()
		{
			ManualConstructor(Mvx.Resolve<IMvxMessenger>());
		}

		private void ManualConstructor(IMvxMessenger messenger)
		{
			if (messenger == null)
			{
				return;
			}
			_messenger = messenger;
			// A subscription left by an earlier instance is removed first, so one message does not
			// add the item twice.
			if (_messenger.CountSubscriptionsFor<AddGuessedItemMessage>() != 0)
			{
				_messenger.Unsubscribe
					<AddGuessedItemMessage>(_tokenAdd);
			}
			_tokenAdd = messenger.Subscribe<AddGuessedItemMessage>((message) =>
			{
				AddItemCommand.Execute(message.guessedItem);
			});
		}

		public override void Start()
		{
			base.Start();
			load();
		}

		private void load()
		{
			// Loading runs only when the active-user check passes.
			if (CheckAppUserIsActive("EwpsAndGuessViewModel"))
			{

				InvokeOnMainThread(() =>
				{
					SmartOrder order = AppManager.instance.activeOrder;
					_price = AppManager.instance.activeOrder.totalPrice;
					_totalGrossPrice = AppManager.instance.activeOrder.totalGrossPrice;
					_orderId = AppManager.instance.activeOrder.id.ToString();
					_count = AppManager.instance.activeOrder.totalItems;

                    // get uncertain items
                    _guessedItems = new ObservableCollection<GuessedItem>(AppManager.instance.activeOrder.validation.lastValidation.possibleMissingItems);

                    // The item count is shown as a prefixed label, for example "Items: 4".
                    _totalItems = "Items: " + order.totalItems;
					this.RaiseAllPropertiesChanged();
				});
			}

		}

		public ObservableCollection<GuessedItem> GuessedItems
		{
			get { return _guessedItems; }
			set
			{
				_guessedItems = value;
				RaisePropertyChanged(() => GuessedItems);
			}
		}


		public int ReloadIndex
		{
			get { return _reloadIndex; }
			set
			{
				_reloadIndex = value;
				RaisePropertyChanged(() => ReloadIndex);
			}
		}

		public string Price
		{
			get
			{
				// The price is shown rounded to two places; for example, 12.3456 is shown as
				// "12.35".
				return "" + Math.Round(_price, 2);
			}
			set
			{
				// The setter parses a string, so ProcessOrderResponse formats the new double as
				// text first.
				_price = double.Parse(value);
				RaisePropertyChanged(() => Price);
			}
		}

		public string TotalGrossPrice
		{
			get
			{
				return "" + Math.Round(_totalGrossPrice, 2);
			}
			set
			{
				_totalGrossPrice = double.Parse(value);
				RaisePropertyChanged(() => TotalGrossPrice);
			}
		}

		public IMvxCommand GoCheckout
		{
			get
			{
				return new MvxCommand(() =>
				{
					goCheckout();
				});
			}
			set { }
		}

		private void goCheckout()
		{
			// With no items in the order, a popup appears and checkout does not open.
			if (_count == 0)
			{
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(new NoItemsInOrderSmartException(), this);
				return;
			}
			ShowViewModel<GoToCheckoutViewModel>();
		}

		private MvxCommand<GuessedItem> _addItemCommand;
		public ICommand AddItemCommand
		{

			get
			{
				// The command is created once and reused on later gets.
				_addItemCommand = _addItemCommand ?? new MvxCommand<GuessedItem>((guessedItem) =>
				{
					// Keeps the barcode for the response handlers, which look the row up again by
					// it.
					lastBarcode = guessedItem.scannedItem.item.barcode;
					AppManager.instance.LastScanned = ""; // reset on hit plus
					
					if (guessedItem.qty < 0) // negative quantity means delete
					{
						DeleteItem(); // delete one quantity
					} else {
						AddItem();
					}

				});
				return _addItemCommand;
			}
			set { }
		}

		private async void AddItem()
		{
			// Each add requests exactly one unit.
			ScanItemRequest request = new ScanItemRequest(lastBarcode, 1);
			await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL(), request, AddProcessOrderResponse);
		}

		private async void DeleteItem(int quantity = 1)
		{
			DeleteItemRequest request = new DeleteItemRequest(lastBarcode, quantity);
			await GeneralAsyncLoad(Configuration.deleteLineFullURL(), request, DeleteProcessOrderResponse);
		}

		private GuessedItem searchForItemInGuessedItems(string barcode)
		{ 
			// Returns the first row with that item barcode, or null if there is none.
			return GuessedItems
			       .Where(gi => gi.scannedItem.item.barcode == barcode)
			       .FirstOrDefault();
        }

        private void AddProcessOrderResponse(byte[] byteContent, bool silent)
		{
			// The order is updated before the local row changes, so prices and count reflect the
			// server's reply.
			ProcessOrderResponse(byteContent, silent);

            int pos = -1;

            GuessedItem guessedItem = searchForItemInGuessedItems(lastBarcode);
            if (guessedItem != null) {

                guessedItem.scannedItem.quantity++;

                // get the pos for updateview
                pos = GuessedItems.IndexOf(guessedItem);
            }

            updateView(pos);
        }

		private void DeleteProcessOrderResponse(byte[] byteContent, bool silent)
		{
			ProcessOrderResponse(byteContent, silent);

            GuessedItem guessedItem = searchForItemInGuessedItems(lastBarcode);

            int pos = -1;

            if (guessedItem != null)
            {

                guessedItem.scannedItem.quantity--;

                // When the quantity reaches zero, the row is removed and ReloadIndex stays -1. For
                // example, a quantity of 1 becomes 0 and the row disappears.
                if (guessedItem.scannedItem.quantity <= 0)
                {
                    GuessedItems.Remove(guessedItem);
                }
                else {
                    // get the pos for updateview
                    pos = GuessedItems.IndexOf(guessedItem);
                }
            }

            updateView(pos);
        }


		private void ProcessOrderResponse(byte[] byteContent, bool silent)
		{
			string str = Encoding.UTF8.GetString(byteContent);
			// The lock keeps concurrent replies from interleaving their updates to the shared
			// order and totals.
			lock (this)
			{
				OrderResponse orderResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<OrderResponse>(str);
				// A reply without an order leaves the active order and totals unchanged.
				if (orderResponse.order != null)
				{
					AppManager.instance.activeOrder = orderResponse.order;

					Price = "" + orderResponse.order.totalPrice;
					TotalGrossPrice = "" + orderResponse.order.totalGrossPrice;
					Count = orderResponse.order.totalItems;

				}
            } 
		}

        private void updateView(int index)
        {
            ReloadIndex = index;
            // The collection is announced again even when it was edited in place, so the view
            // rebinds.
            RaisePropertyChanged(() => GuessedItems);
        }

        public override void ReportError(SmartException exception)
		{
			// Confirming an unapproved-intervention error opens the approval flow. Other errors
			// use the base handling.
			if (exception.code == SmartException.UnapprovedInterventionExcpetionCode)
			{
				Mvx.Resolve<ISmartPopup>().ConfirmDisplayer((confirm) =>
				{
					if (confirm)
					{
						GoToApproveIntervention();
					}
				}, exception, this, LanguageUtils.LocalizedString("goToIntervention"));
			}
			else {
				base.ReportError(exception);
			}
		}
	}


	public class AddGuessedItemMessage : MvxMessage
	{
		public GuessedItem guessedItem { get; set; }

		public AddGuessedItemMessage(object sender, object item) : base(sender)
		{
			// The item is cast to GuessedItem, so any other type throws InvalidCastException.
			this.guessedItem = (GuessedItem)item;
		}
	}
}
