/*
 * Admin rescan screen: a barcode picker scans the items of the active order, each barcode goes to
 * the view model, and an on-screen counter shows verified quantities against ordered ones. After
 * each scan the picker pauses. It resumes on the UI thread once the view model stops loading,
 * unless the rescan is complete. The scan animation view is detached whenever scanning pauses and
 * re-added when it resumes. startedToScan is set by a scan and cleared by setNumberOfItems; while
 * it is set and the rescan is incomplete, leaving needs confirmation, and leaving removes the
 * current order and returns to the admin dashboard.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Shared;
using Cirrious.MvvmCross.Views;
using Cirrious.CrossCore;

using Scandit.Interfaces;
using Scandit.Events;

using System;

using Android.Content;

using Android.Media;
using Cirrious.MvvmCross.ViewModels;
using Android.Util;

using Android.Text;
using Android.Graphics;
using Android.Content.PM;
using System.Threading.Tasks;
using System.Threading;
using Com.Mivalin.Api;


namespace com.mivalin.android.core.admin
{
	[Activity(Label="Admin Order View", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
    public partial class AdminOrderView : MenuableActivity<AdminOrderViewModel>, IScanditSDKListener
	{
        /// <summary>
        /// Scanning starts in OnResume and OnRestart and stops in OnPause.
        /// </summary>
        private Scandit.ScanditSDKAutoAdjustingBarcodePicker picker;
        public static string appKey = ScanditBarcodePicker.Android.ScanditLicense.AppKey;
        private const long doublePressInterval_ms = 1500;
        private ScanAnimation scanAnimationView;
        private LinearLayout navBtnLayout;
        private Android.Support.V4.Widget.DrawerLayout mainDrawer;
        private CurrencyTextView mainTotalTv;
        private int numberOfItems;
        private bool startedToScan = false;
        private PopupWindow popUp;

        
        
        /// <summary>
        /// Adds a square button, convertDpToPixel(50) on each side, to the picker's bottom-left
        /// corner with 25 px margins; TranslationY of -25 lifts it a further 25 px. Tapping it runs
        /// addManualBarcode.
        /// </summary>
        void addManualBarcodeButton()
        {
            LinearLayout manualBarcodeButton = (LinearLayout)this.LayoutInflater.Inflate(Resource.Layout.ManualBarcodeButton, null);
            manualBarcodeButton.SetBackgroundResource(Resource.Drawable.manual_barcode_background);

            int buttonSize = convertDpToPixel(50);
            var layoutParams = new RelativeLayout.LayoutParams(buttonSize, buttonSize);
            layoutParams.AddRule(LayoutRules.AlignParentBottom);
            layoutParams.AddRule(LayoutRules.AlignParentLeft);
            layoutParams.BottomMargin = 25;
            layoutParams.LeftMargin = 25;


            manualBarcodeButton.SetOnClickListener(new ButtonOnClickListener(addManualBarcode));
            manualBarcodeButton.LayoutParameters = layoutParams;
            picker.AddView(manualBarcodeButton);
            manualBarcodeButton.TranslationY = -25;
        }

        protected override Scandit.ScanditSDKAutoAdjustingBarcodePicker GetPicker()
        {
            return this.picker;
        }
		
		/// <summary>
		/// Example: a scan has happened and the rescan is not complete, so scanning pauses, the
		/// animation is detached and the user must confirm; if nothing was scanned yet or the
		/// rescan is complete, the screen leaves at once.
		/// </summary>
		public override void OnBackPressed ()
        {
            if (!AppManager.instance.settings.IsRescanComplete && startedToScan)
            {
                this.picker.PauseScanning();
                if (this.scanAnimationView.Parent != null)
                    ((RelativeLayout)this.scanAnimationView.Parent).RemoveView(this.scanAnimationView);

                ShowGoBackMessage.Execute();
            }
            else
            {

                this.goBack();
            }
        }

		/// <summary>
		/// Each get builds a new command, and the setter ignores its value. Declining the
		/// confirmation resumes scanning and re-adds the animation only if it is detached, since a
		/// view that has a parent cannot be added again.
		/// </summary>
		public IMvxCommand ShowGoBackMessage{
			get {
				return new MvxCommand (() => {
					
					var popup = Cirrious.CrossCore.Mvx.Resolve<Shared.ISmartPopup>();
                    popup.ConfirmDisplayer(( confirmed) =>
                    {
                        if (confirmed)
                        {
                            goBack();
                        }
                        else
                        {
                            picker.ResumeScanning();
                            if(scanAnimationView.Parent == null){
						    	picker.AddView(scanAnimationView);
						    }
                        }
                    }
                    , new AdminGoBackSmartException(), this.ViewModel,Resources.GetString(Resource.String.okBtn),Resources.GetString(Resource.String.close));

					
				});
			}

			set{

			}
		}

		/// <summary>
		/// Shows the same confirmation as ShowGoBackMessage, but confirming runs GoMainViewModel
		/// instead of goBack.
		/// </summary>
		public IMvxCommand ShowGoToMainViewMessage{
			get {
				return new MvxCommand (() => {
					
					var popup = Cirrious.CrossCore.Mvx.Resolve<Shared.ISmartPopup>();
                    popup.ConfirmDisplayer((confirmed) =>
                    {
                        if (confirmed)
                        {
                            ViewModel.GoMainViewModel.Execute();
                        }
                        else
                        {
                            picker.ResumeScanning();
                            if(scanAnimationView.Parent == null){
                                picker.AddView(scanAnimationView);
                            }
                        }
                    }
                    , new AdminGoBackSmartException(), this.ViewModel,Resources.GetString(Resource.String.okBtn),Resources.GetString(Resource.String.close));


				});
			}

			set{

            }

        }

        /// <summary>
        /// The current order is removed from the view model before the app navigates to the
        /// dashboard and finishes this activity.
        /// </summary>
        private void goBack()
        {
            this.ViewModel.RemoveCurrentOrder();
            IMvxViewDispatcher viewLauncher = Cirrious.CrossCore.Mvx.Resolve<IMvxViewDispatcher>();
            viewLauncher.ShowViewModel(MvxViewModelRequest<AdminDashboardViewModel>.GetDefaultRequest());
            this.Finish ();
        }

        /// <summary>
        /// Uses the same rule as OnBackPressed: go straight to the main view when the rescan is
        /// complete or nothing has been scanned, otherwise ask first.
        /// </summary>
        private void goToMainView()
        {
            if (AppManager.instance.settings.IsRescanComplete || !startedToScan)
            {
                ViewModel.GoMainViewModel.Execute();
                return;
            }
            ShowGoToMainViewMessage.Execute();
        }

        private void resumeScanning()
        {
            this.picker.ResumeScanning();
            if (this.scanAnimationView.Parent == null)
                this.picker.AddView(this.scanAnimationView);
        }

        /// <summary>
        /// Resets startedToScan and caches the order's total quantity in numberOfItems;
        /// setScannedItemsNumber reads that cache, so this must run first. Example: quantities 2
        /// and 3 give the text 0/5.
        /// </summary>
        private void setNumberOfItems()
        {
			startedToScan = false;
            int sum = 0;
            foreach (ScannedItem item in AppManager.instance.activeOrder.items)
            {
                sum += item.quantity;
            }
            this.numberOfItems = sum;
            setNumberOfItemsText(numberOfItems, 0);
        }

        /// <summary>
        /// Example: verified quantities of 1 and 0 with a cached total of 5 show 1/5.
        /// </summary>
        private void setScannedItemsNumber()
        {
        	int sum = 0;
            foreach (ScannedItem item in AppManager.instance.activeOrder.items)
            {
                sum += item.adminVerificationQuantity;
            }
            setNumberOfItemsText(numberOfItems, sum);
        }

        private void setNumberOfItemsText(int totalItems, int scannedItems)
        {
            TextView itemsCountTextView = this.FindViewById<TextView>(Resource.Id.numberOfItemsScanned);
            itemsCountTextView.Text = scannedItems+"/"+totalItems;
        }

        /// <summary>
        /// The push-to-POS button becomes visible for an admin, or for an operator once the rescan
        /// is complete. A complete rescan also pauses the picker here, and ScannerSleep then leaves
        /// it paused.
        /// </summary>
        public void DidScanBarcode (string barcode, string symbology)
        {
            startedToScan = true;
            // Pauses at once, so no further barcode is read while this one is handled.
            this.ScannerSleep();

            AppManager.instance.LastScanned = barcode;

            this.ViewModel.handleItemScanned(barcode);
            Settings settings = AppManager.instance.settings;
            if (settings.IsAdmin || (settings.IsRescanComplete && settings.IsOperator))
                this.FindViewById<ImageView>(Resource.Id.pushToPosBtn).Visibility = ViewStates.Visible;

            if (settings.IsRescanComplete)
            {
                this.picker.PauseScanning();
                if (this.scanAnimationView.Parent != null)
                    ((RelativeLayout)this.scanAnimationView.Parent).RemoveView(this.scanAnimationView);
            }
            setScannedItemsNumber();
        }

        /// <summary>
        /// Waits at least 1 s, then polls IsLoading every 500 ms off the UI thread, and touches the
        /// picker and the animation only through RunOnUiThread. Example: a load lasting 1.7 s lets
        /// scanning resume after about 2 s.
        /// </summary>
        public async void ScannerSleep()
        {
            this.picker.PauseScanning();
            if (this.scanAnimationView.Parent !=null)
                ((RelativeLayout)this.scanAnimationView.Parent).RemoveView(this.scanAnimationView);
            GC.Collect();
            await Task.Run(() =>
            {
                Thread.Sleep(1000);
                //If AdminOrderView is still loadinga item we don't want to resume scanning
                //since this would cause a DB insertion recursion.
                while (this.ViewModel.IsLoading)
                {
                    Thread.Sleep(500);
                }
                RunOnUiThread(() =>
                {
                    // The animation is detached first because adding a view that still has a
                    // parent throws.
                    var animationParent = this.scanAnimationView.Parent;
                    if (animationParent != null)
                        ((RelativeLayout)animationParent).RemoveView(this.scanAnimationView);

                    if (!AppManager.instance.settings.IsRescanComplete)
                    {
                        this.picker.ResumeScanning();
                        this.picker.AddView(this.scanAnimationView);
                    }
                });
            });
        }
		
        /// <summary>
        /// Only logs; the picker's cancel and manual search have no other effect here.
        /// </summary>
        public void DidCancel ()
        {
            System.Console.WriteLine("Cancel was pressed.");
        }

        public void DidManualSearch (string text)
        {
            System.Console.WriteLine("Search was used.");
        }
        

        protected override void OnResume()
        {
            base.OnResume();
            this.picker.StartScanning();
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            this.picker.StartScanning();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Stops the picker whenever the screen leaves the foreground.
        /// </summary>
        protected override void OnPause()
        {

            base.OnPause();
            this.picker.StopScanning();
            System.Console.WriteLine("BRK276: AdminOrderView is paused");
        }

        /// <summary>
        /// Runs the view model's GoAdmin command.
        /// </summary>
        protected override void GoAdminExecution()
        {
            this.ViewModel.GoAdmin.Execute();
        }
	}
}
