/*
 * Lets an admin re-scan every line of the active order to verify it. Each scanned string is split
 * into a code and an optional weight, matched against the order's items by several identifiers,
 * and counted in that item's adminVerificationQuantity. After each scan, updateView rebuilds the
 * list on the main thread from AppManager.instance.activeOrder, sorted by price. checkScanStatus
 * then shows a success popup once every verified count equals its quantity. The shared flag
 * AppManager.instance.settings.IsRescanComplete stops that popup from repeating; Start and
 * RemoveCurrentOrder reset it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Shared
{
    [Serializable]
    public class Promotion
    {
        public long id { get; set; }
        public string description { get; set; }
        public double minimumQuantity { get; set; }
        public double discountedPrice { get; set; }
        public string barcode { get; set; }
    }

    /// <summary>
    /// Links a reductionPrice to the Promotion it comes from and to the scanned items it was worked
    /// out from.
    /// </summary>
    public class PriceReductionReward
	{
		public double reductionPrice { get; set; }
		public Promotion relatedPormotion { get; set; }
		public List<ScannedItem> relatedItems { get; set; }
	}

    public class AdminOrderViewModel : MainViewModel
	{
		/// <summary>
		/// updateView replaces this field with a new collection rather than editing it, so the view
		/// picks up the change only through the property notifications.
		/// </summary>
		private ObservableCollection<ScannedItem> adminScannedItems = new ObservableCollection<ScannedItem>();
        public override void Start()
        {
			// Both values are needed because updateView reads the order directly. Without them,
			// the screen goes back to the splash screen instead of loading.
			if (AppManager.instance.appUser != null && AppManager.instance.activeOrder != null)
			{
				updateView();
			}
			else
			{
				Mvx.Trace("FATAL ERROR 276 (static vars are gone!) - RECOVERING BY RELOADING FROM SPLASH");
				ShowViewModel<SplashScreenViewModel>();
			}
			// Clearing the flag on each start lets the completion popup appear again during this
			// visit.
			AppManager.instance.settings.IsRescanComplete = false;
			base.Start();
        }


        public void updateView() {
            // The work runs on the main thread because it changes values that are bound to the
            // view.
            InvokeOnMainThread(() => { 
				_price = AppManager.instance.activeOrder.totalPrice;
				_orderId = AppManager.instance.activeOrder.id.ToString();
				_count = AppManager.instance.activeOrder.totalItems;

				// An order with no cart shows an empty cart id.
				if (AppManager.instance.activeOrder.cart == null)
				{
					_cartId = "";
				}
				else {
					_cartId = AppManager.instance.activeOrder.cart.id.ToString();
				}

				List<ScannedItem> list = new List<ScannedItem>(AppManager.instance.activeOrder.items);
				// The list is sorted by descending price and then reversed, which leaves it in
				// ascending order. For example, prices 5, 2 and 9 become 9, 5, 2 and then 2, 5, 9.
				list.Sort((x, y) => y.price.CompareTo(x.price));
				list.Reverse();

				var count = 0;
				foreach (ScannedItem item in list) {
					// pos numbers the rows 0, 1, 2… in the order they are displayed.
					item.pos = count++;
				}

				adminScannedItems = new ObservableCollection<ScannedItem>(list);

				// The backing fields were set directly, so every property is announced at once.
				this.RaiseAllPropertiesChanged();
            });
        }

		private void checkScanStatus() {
			
			bool done = true;

			// The scan is complete only if every item's quantity equals its verified count. An
			// order with no items counts as complete, and any mismatch also clears the flag.
			foreach (ScannedItem item in AppManager.instance.activeOrder.items)
			{
				if (item.quantity != item.adminVerificationQuantity) {
					done = false;
					AppManager.instance.settings.IsRescanComplete = false;
					break;
				}
			}

			// The flag makes the popup appear only once per completion.
			if (done && !AppManager.instance.settings.IsRescanComplete)
			{
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(new AllItemsReScannedSuccessSmartException(), this);
				AppManager.instance.settings.IsRescanComplete = true;
			}
		}

		public ObservableCollection<ScannedItem> ScannedItems
		{
			get { return adminScannedItems; }
			set
			{
				adminScannedItems = value;
				RaisePropertyChanged(() => ScannedItems);
			}
		}

		/// <summary>
		/// Each get builds a new command, and the setter ignores its value.
		/// </summary>
		public IMvxCommand GoMainViewModel
		{
			get
			{
				return new MvxCommand(() =>
				{
					navMainViewModel();
				});
			}
			set { }
		}

		public void navMainViewModel() {
			// The bags-chosen attribute is reset to false before going back to the main screen.
			AppManager.instance.AddObjectToAdditionalAttributes(AppManager.DidChooseBagsKey, false);
			
			ShowViewModel<MainViewModel>();
		}

		public void navAdminDashboardViewModel()
		{
			ShowViewModel<AdminDashboardViewModel>();
		}

		public IMvxCommand GoSettings
		{
			get
			{
				return new MvxCommand(() =>
				{
					ShowViewModel<SettingsViewModel>();
				});
			}
			set { }
		}

		public IMvxCommand GoCheckout
		{
			get
			{
				return new MvxCommand(() =>
				{
					ShowViewModel<GoToCheckoutViewModel>();
				});
			}
			set { }
		}

		public IMvxCommand GoAdmin
		{
			get
			{
				return new MvxCommand(() =>
				{
					ShowViewModel<AdminDashboardViewModel>();
				});
			}
			set { }
		}

		public void RemoveCurrentOrder()
		{
			AppManager.instance.activeOrder = null;
			AppManager.instance.settings.IsRescanComplete = false;
		}


		// scanned item for admin
		// handling like "addguessed item - compare against order - because the ORDER items had their barcodes cut to fit
		public void handleItemScanned(string barcode)
		{
			// If parsing returns null, the raw string is used as the code and there is no weight.
			IItemBarcoderUtil util = Mvx.Resolve<IItemBarcoderUtil>();
			Dictionary<string, string> barcodeParts = util.parseBarcode(barcode);

			string weight = null;

			if (barcodeParts != null)
			{
				weight = barcodeParts.GetValueOrDefault("Weight");
				barcode = barcodeParts.GetValueOrDefault("Code");
			}

			bool foundItem = false;
			string stripCodeString = stripCode(barcode);

			// check if found more than one weighted item
			var foundItemQuantity = 0;
			foreach (ScannedItem item in AppManager.instance.activeOrder.items)
            {
                // A line matches on its scanned barcode, its item barcode (raw or stripped), its
                // item id, or one of its additional identifiers.
                if (item.scannedBarcode.Equals(barcode) ||
					((item.item.barcode != null) && (item.item.barcode.Equals(barcode) || item.item.barcode.Equals(stripCodeString))) ||
                    matchesItemId(barcode, item.item) ||
                    foundInAdditionalBarcodes(barcode, item.item.additionalIdentifiers))
                {

                    if (weight != null) {
						// The weight is read in thousandths; for example, "1500" gives 1.5. Lines
						// whose weight is not exactly equal are skipped.
						var scannedWeight = double.Parse(weight) / 1000.0;

						if (item.weight != scannedWeight)
						{
							continue;
						}
					}

					// For a fully verified line, a weighted item counts the order lines that share
					// its scanned barcode. If there is more than one, the search moves on to the
					// next line. A single line is accepted with no popup and no change.
					if (item.quantity == item.adminVerificationQuantity)
					{
						if (item.isWeightedItem) {
							foundItemQuantity = 0;
							foreach (ScannedItem otherItem in AppManager.instance.activeOrder.items)
							{
								if (otherItem.scannedBarcode == item.scannedBarcode)
								{
									foundItemQuantity++;

								}
							}
							if (foundItemQuantity > 1)
							{
								continue;
							}
						} else {
							Mvx.Resolve<ISmartPopup>().PopupDisplayer(new ItemAlreadyScannedSmartException(), this);
                        }
					}
					else {
						// An unfinished line takes one more verified unit.
						item.adminVerificationQuantity++;
					}
					
					foundItem = true;
					break;
                } 

            }

			if (!foundItem )
			{
				// foundItemQuantity keeps the last count taken. If it is above 1, every duplicate
				// weighted line was already full, so the popup says "already scanned" rather than
				// "not found".
				if (foundItemQuantity > 1)
				{
					Mvx.Resolve<ISmartPopup>().PopupDisplayer(new ItemAlreadyScannedSmartException(), this);
				} else {
					Mvx.Resolve<ISmartPopup>().PopupDisplayer(new AdminItemNotFoundSmartException(), this);
				}

			}

			// The view is refreshed before the completion check, so the list is up to date when
			// the popup appears.
			updateView();
			checkScanStatus();
		}

		private bool foundInAdditionalBarcodes(string barcode, HashSet<ItemIdentifier> additionalIdentifiers)
		{
			// Returns true on the first identifier whose code equals the scanned string.
			foreach (ItemIdentifier identifier in additionalIdentifiers)
			{
				if (identifier.code.Equals(barcode))
				{
					return true;
				}
			}
			return false;
		}

		private bool matchesItemId(string barcode, Item item)
		{
			return item.id.Equals(barcode);
		}

		private string stripCode(string barcode)
		{
			// A code starting with "7290" loses those four characters and then its leading zeros,
			// keeping one digit if all are zeros. For example, "72900012345" becomes "0012345" and
			// then "12345", and "72900000" becomes "0".
			if (barcode.StartsWith("7290"))
			{
				barcode = barcode.Substring(4);
				barcode = Regex.Replace(barcode, "^0+(?!$)", "");      
            }
			return barcode;
		}

		public override void ReportError(SmartException exception) {
			// An unapproved-intervention error asks for confirmation, and confirming opens the
			// approval flow. Any other error uses the base handling.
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
			
}
