/*
 * Runs the scanning screen: a barcode picker camera view with overlays sits above a data-bound
 * list of scanned items, price totals and a checkout button. OnViewModelSet builds the picker,
 * adds the scan animation, admin label, manual-barcode button and offline label to it, and binds
 * the list and totals to the view model. A scan goes from DidScanBarcode through the canScanItem
 * gate to addItem, which hands the barcode to ViewModel.AddItem while ScannerSleep pauses the
 * camera and resumes it only once loading ends and no spinner or popup is open. The fields
 * activeSpinner and showsPopup are shared by those paths: the quantity popup and error dialog set
 * showsPopup and resume scanning in their own dismiss handlers. OnResume and OnPause start or stop
 * the camera and subscribe or unsubscribe the view model's messenger as a pair.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Shared;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using Scandit;
using Scandit.Interfaces;
using Android.Support.V7.Widget;
using Android.Collections;
using Android.Support.V4.Widget;
using Newtonsoft.Json;
using Android.OS;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.Views.Animations;
using Android.Graphics.Drawables;

namespace com.mivalin.android.core
{
    [Activity(Label = "MainActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public partial class MainActivity : BaseMainActivity<MainViewModel>, IScanditSDKListener, View.IOnTouchListener
    {
        /// <summary>
        /// License key read from the picker library's license class and passed to the picker
        /// constructor in OnViewModelSet.
        /// </summary>
        public static string appKey = ScanditBarcodePicker.Android.ScanditLicense.AppKey;

        private ScanditSDKAutoAdjustingBarcodePicker picker;
        /// <summary>
        /// Scan gate: set false when a barcode is accepted and reset by addItem's follow-up about
        /// 30 ms later; barcodes delivered in between are dropped.
        /// </summary>
        private bool canScanItem = true;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first back press is never inside the 1500 ms window.
        /// </summary>
        private DateTime lastPressTime;
        private const long doublePressInterval_ms = 1500;
        ScanAnimation scanAnimationView;
        RecyclerView _itemsListView;
        DrawerLayout mainDrawer;
        ImageView settingsLogo;
        CurrencyTextView totalPriceTextView;
        CurrencyTextView vatExcludedTextView;
        /// <summary>
        /// True between PauseScanning and ResumeScanning; while true, ScannerSleep leaves the
        /// camera paused.
        /// </summary>
        bool activeSpinner = false;
        /// <summary>
        /// True while the quantity popup or the error dialog is open; it stops a second quantity
        /// popup from opening and stops ScannerSleep from resuming the camera.
        /// </summary>
        bool showsPopup = false;
        TextView offlineTextView;
        PopupWindow popUp;
        BasketCalculation basketCalculation;
        /// <summary>
        /// Set when checkout is tapped with items in the list; showErrorListPopup then finishes the
        /// activity. Offline mode and the end of each showErrorListPopup call clear it.
        /// </summary>
        bool clickedOnCheckout = false;
        /// <summary>
        /// Non-null only while the error dialog is open, so errors arriving meanwhile are appended
        /// to it instead of opening a second dialog.
        /// </summary>
        ItemErrorListAdapter itemErrorListAdapter;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            SetContentView(Resource.Layout.main_activity);

            overrideFonts(false);
            LinearLayout scanAreaLayout = FindViewById<LinearLayout>(Resource.Id.scanAreaLinearLayout);

            // The picker must exist before the helper methods below, which add their views to it.
            picker = new ScanditSDKAutoAdjustingBarcodePicker(this, appKey, 0);
            // QR and PDF417 are turned off; GS1 DataBar (all three variants) and DataMatrix are
            // turned on, and inverse recognition also reads light-on-dark codes.
            picker.SetQrEnabled(false);
            picker.SetGS1DataBarEnabled(true);
            picker.SetGS1DataBarLimitedEnabled(true);
            picker.SetGS1DataBarExpandedEnabled(true);
            picker.SetDataMatrixEnabled(true);
            picker.SetPdf417Enabled(false);
            picker.SetInverseRecognitionEnabled(true);
            picker.OverlayView.SetTorchEnabled(false);
            // The built-in viewfinder is not drawn; the ScanAnimation view added next is drawn
            // over the camera instead.
            picker.OverlayView.DrawViewfinder(false);

            scanAnimationView = new ScanAnimation(this);

            picker.AddView(scanAnimationView);

            var settings = AppManager.instance.settings;
            // The inner check runs only for admins or operators, so an operator gets the
            // push-to-POS button only when IsRescanComplete is also set.
            if (settings.IsAdmin || settings.IsOperator)
            {
                var adminTextView = GenerateAdminTextView();
                picker.AddView(adminTextView);

                if ((settings.IsAdmin || settings.IsRescanComplete))
                {
                    mPushToPosBtn.Visibility = ViewStates.Visible;
                }
            }

            // Registers this activity for the picker callbacks DidScanBarcode, DidCancel and
            // DidManualSearch.
            picker.OverlayView.AddListener(this); //activity implements IScanditSDKListener

            addManualBarcodeButton();

            AddBasketCalculation();

            // The picker, now carrying its overlays, goes into the scan area of the layout.
            scanAreaLayout.AddView(picker);

            _itemsListView = FindViewById<RecyclerView>(Resource.Id.lvItemsList); // MvxAdapter does the binding. 

            // The items binding is created only when the layout supplies a
            // BindableGroupRecyclerView; a plain RecyclerView stays unbound.
            if (_itemsListView is BindableGroupRecyclerView)
            {
                BindableGroupRecyclerView recyclerView = _itemsListView as BindableGroupRecyclerView;
                var adapter = recyclerView.mAdapter;
                this.CreateBinding(adapter)
                .For(si => si.ItemsSource)
                .To<MainViewModel>(vm => vm.ScannedItems)
                .Apply();
            }

            mainDrawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

            settingsLogo = FindViewById<ImageView>(Resource.Id.settingsLogo);
            settingsLogo.SetOnTouchListener(this);

            totalPriceTextView = FindViewById<CurrencyTextView>(Resource.Id.totalVatIncludedTextView);

            // Price drives the VAT-included total and TotalGrossPrice the VAT-excluded one, each
            // through its own binding set.
            var set = this.CreateBindingSet<MainActivity, MainViewModel>();
            set.Bind(totalPriceTextView).For(rc => rc.Text).To(ViewModel => ViewModel.Price);
            set.Apply();

            vatExcludedTextView = FindViewById<CurrencyTextView>(Resource.Id.totalVatExcludedTextView);

            var set2 = this.CreateBindingSet<MainActivity, MainViewModel>();
            set2.Bind(vatExcludedTextView).For(rc => rc.Text).To(ViewModel => ViewModel.TotalGrossPrice);
            set2.Apply();

            HandleMenu(new LinkedList<int>());

    

            updateTotalItemsSize();

            var checkoutButton = FindViewById<ImageButton>(Resource.Id.checkoutButton);
            var checkoutLayout = FindViewById<RelativeLayout>(Resource.Id.checkoutLayout);
            var badgeCircle = FindViewById<ImageView>(Resource.Id.badgeCircle);

            // One listener serves the checkout button, its layout and the badge, so a tap on any
            // of them runs checkoutClicked; each view is null-checked because the layout may lack
            // it.
            ButtonOnClickListener buttonOnClickListener = new ButtonOnClickListener(() => { checkoutClicked(); });
         
            if (checkoutButton != null)
            {
                checkoutButton.SetOnClickListener(buttonOnClickListener);
            }
            if (checkoutLayout != null)
            {
                checkoutLayout.SetOnClickListener(buttonOnClickListener);
            }
            if (badgeCircle != null)
            {
                badgeCircle.SetOnClickListener(buttonOnClickListener);
            }

            addOfflineModeTextView();
            var countBubbleLayout = FindViewById<CustomLinearLayout>(Resource.Id.linearLayout2);

            var countSet = this.CreateBinding(countBubbleLayout);
            countSet.For(si => si.Hidden).To<MainViewModel>(vm => vm.Menu.Count).Apply();

            // Scanning starts only after every overlay and binding is in place.
            picker.StartScanning();
            var topLayout = FindViewById(Resource.Id.topLayout);
            topLayout.SetOnClickListener(new ButtonOnClickListener(() =>
            {
                ViewModel.GoAdminOrderView.Execute();                
            }));
        }

        /// <summary>
        /// Builds a 50 dp square button, placed bottom-left over the camera, whose tap opens the
        /// manual barcode dialog.
        /// </summary>
        private void addManualBarcodeButton()
        {
            LinearLayout manualBarcodeLayout = (LinearLayout)LayoutInflater.Inflate(Resource.Layout.ManualBarcodeButton, null);

            manualBarcodeLayout.SetBackgroundResource(Resource.Drawable.manual_barcode_background);

            int buttonSizePx = convertDpToPixel(50);
            RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(buttonSizePx, buttonSizePx);
            layoutParams.AddRule(LayoutRules.AlignParentBottom);
            layoutParams.AddRule(LayoutRules.AlignParentLeft);
            // Margins are raw pixels, not dp, unlike the button size.
            layoutParams.BottomMargin = 25;
            layoutParams.LeftMargin = 25;

            manualBarcodeLayout.SetOnClickListener(new ButtonOnClickListener(() =>
            { showManualBarcodeDialog(); }));

            manualBarcodeLayout.LayoutParameters = layoutParams;
            picker.AddView(manualBarcodeLayout);

            // Applied after layout on top of the 25 px bottom margin, so the button's bottom edge
            // sits about 50 px above the picker's bottom.
            manualBarcodeLayout.TranslationY = -25;
        }

        private void AddBasketCalculation()
        {
            // Without the user's basket-calculation flag, basketCalculation stays null and no
            // binding is made.
            bool showBasketCalculation = AppManager.instance.appUser.useBasketCalculation;

            if (showBasketCalculation)
            {
                basketCalculation = new BasketCalculation(this);

                this.CreateBinding(basketCalculation)
                .For(v => v.ShouldPerformBasketCalculation).To<MainViewModel>(vm => vm.ShouldPerformBasketCalculation)
                .Apply();

            }
        }

        // For now go from MainActivity into "Checkout page"
        private void checkoutClicked()
        {
            // The command runs first; then the item count decides whether showErrorListPopup may
            // finish the activity once the offline/error check in UpdateListWithOfflineItems runs
            // at least 1.5 s later.
            ViewModel.GoCheckout.Execute();
            clickedOnCheckout = ViewModel.ScannedItems.Count > 0;
            UpdateListWithOfflineItems();
        }

        /// <summary>
        /// Hands the base class the picker built in OnViewModelSet.
        /// </summary>
        protected override ScanditSDKAutoAdjustingBarcodePicker GetPicker()
        {
            return picker;
        }

        /// <summary>
        /// Hands the base class the animation overlay, which removeScanAnimation and
        /// addScanAnimation hide and show.
        /// </summary>
        protected override ScanAnimation GetScanAnimation()
        {
            return scanAnimationView;
        }

        /// <summary>
        /// Reads activeOrder.id, so an admin or operator user needs an active order when the screen
        /// is built.
        /// </summary>
        TextView GenerateAdminTextView()
        {
            TextView textView = new TextView(this);
            textView.Text = "Admin Mode - Order " + AppManager.instance.activeOrder.id;
            textView.SetTextColor(Android.Graphics.Color.AntiqueWhite);
            textView.TextAlignment = TextAlignment.Center;
            textView.TextSize = 15;
            RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.AddRule(LayoutRules.CenterHorizontal);
            layoutParams.AddRule(LayoutRules.AlignParentBottom);
            // Left margin is 66 dp converted to pixels; the top margin is 20 raw pixels.
            layoutParams.SetMargins(convertDpToPixel(66), 20, 0, 0);
            textView.LayoutParameters = layoutParams;
            return textView;
        }

        /// <summary>
        /// Accepts only one barcode at a time; the keep-screen-on flag set here is cleared when
        /// ScannerSleep resumes the camera.
        /// </summary>
        public void DidScanBarcode(string barcode, string symbology)
        {
            if (canScanItem)
            {
                Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                canScanItem = false;
                picker.SoundEffectsEnabled = false;
                addItem(barcode, symbology);
            }
        }

        /// <summary>
        /// Pauses the camera at once, then starts the offline/error check, adds the item with
        /// quantity 1, and after about 30 ms restores sound and reopens the gate. The gate
        /// therefore reopens well before ScannerSleep's pause of at least 2.5 s ends.
        /// </summary>
        async void addItem(string barcode, string symbology)
        {
            ScannerSleep();

            //if there is any offline items we show them on the screen
            UpdateListWithOfflineItems();

            ViewModel.AddItem(barcode, 1);

            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(30);
                // picker and canScanItem are touched only on the UI thread.
                RunOnUiThread(() =>
                {
                    // set sound effect back after a while to prevent spamming
                    picker.SoundEffectsEnabled = true;
                    canScanItem = true;
                });
            });
        }

        /// <summary>
        /// Pauses scanning and hides the animation, then on a background thread waits 2.5 s and
        /// polls IsLoading every 500 ms. Example: if loading ends at 3.2 s, the poll at 3.5 s sees
        /// it and scanning resumes then.
        /// </summary>
        public async void ScannerSleep()
        {
            picker.PauseScanning(); //temporarly sleep scanning
            removeScanAnimation();                                                                       
           
            System.GC.Collect();

            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(2500);

                
                while (ViewModel.IsLoading)
                {
                    System.Threading.Thread.Sleep(500);
                }


                // When a spinner or popup is active, resuming is left to ResumeScanning or the
                // popup's dismiss handler; the keep-screen-on flag then stays set.
                if (activeSpinner || showsPopup)
                {
                    return;
                }
                

                picker.ResumeScanning();
                RunOnUiThread(() =>
                {

                    // Window flags and view visibility are changed on the UI thread; removing
                    // before adding resets the animation view.
                    Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
                    removeScanAnimation();
                    addScanAnimation();
                });

               
            });
        }

        /// <summary>
        /// Waits 1.5 s plus any loading time, then on the UI thread either shows offline mode or
        /// shows normal mode and any item errors. In offline mode the error popup is skipped.
        /// </summary>
        public override async void UpdateListWithOfflineItems()
        {
            await Task.Run(() =>
            {

                System.Threading.Thread.Sleep(1500);

                while (ViewModel.IsLoading)
                {
                    System.Threading.Thread.Sleep(500);
                }

                RunOnUiThread(() =>
                {
                    if (BaseViewModel.isOffline)
                    {
                        setOfflineModeToScannerView();
                        return;
                    }
                    else
                    {
                        setNormalModeToScannerView();

                        showErrorListPopup();
                    }

                });
            });

        }

        /// <summary>
        /// The label starts fully transparent and Gone; offline mode makes it visible and fades it
        /// in.
        /// </summary>
        private void addOfflineModeTextView() {
            offlineTextView = new TextView(this);
            offlineTextView.Text = this.Resources.GetString(Resource.String.offlineModeDetectionText);
            RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            offlineTextView.TextAlignment = TextAlignment.Center;
            layoutParams.AddRule(LayoutRules.CenterHorizontal);
            layoutParams.AddRule(LayoutRules.AlignParentTop);
            offlineTextView.SetPadding(0, 30, 0, 0);
            offlineTextView.LayoutParameters = layoutParams;
            picker.AddView(offlineTextView);
            offlineTextView.Alpha = 0;
            offlineTextView.Visibility = ViewStates.Gone;
        }

        private void setOfflineModeToScannerView() {
            scanAnimationView.SetBackgroundStrokeToOffline();
            offlineTextView.Visibility = ViewStates.Visible;
            offlineTextView.Animate().SetDuration(250).Alpha(1);
            // Offline mode clears the checkout tap, so a later error check will not finish the
            // activity for it.
            clickedOnCheckout = false;

        }

        private void setNormalModeToScannerView() {
            scanAnimationView.SetBackgroundStrokeToNormal();
            // Only fades to alpha 0; the label stays Visible but transparent.
            offlineTextView.Animate().SetDuration(250).Alpha(0);
        }

        /// <summary>
        /// Picker callbacks that only log to the console.
        /// </summary>
        public void DidCancel()
        {
            System.Console.WriteLine("Cancel was pressed.");
        }

        public void DidManualSearch(string text)
        {
            System.Console.WriteLine("Search was used.");
        }

        /// <summary>
        /// A second press within 1500 ms closes this activity and all below it in the task.
        /// Example: a press at 0 s shows the toast, and a press at 1.2 s exits; a press at 2 s
        /// instead shows the toast again and restarts the window.
        /// </summary>
        public override void OnBackPressed()
        {
            DateTime thisPressTime = DateTime.Now;
            if ((thisPressTime - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
            {
                
                this.FinishAffinity();
                return;
            }
            Toast.MakeText(this, this.Resources.GetString(Resource.String.pressAgain), ToastLength.Short).Show();
            lastPressTime = thisPressTime;
         
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Starting then pausing at once keeps the camera ready but blocks scans while the view
            // model is still loading.
            picker.StartScanning();
            if (ViewModel.IsLoading)
            {
                picker.PauseScanning();
            }
            // Paired with the unsubscribe in OnPause, so the messenger is subscribed only while
            // the screen is in the foreground.
            ViewModel.SubscribeMessenger();

        }

        protected override void OnRestart()
        {
            // The drawer is closed before the base restart runs; scanning restarts with the same
            // loading check as OnResume.
            CloseDrawer();
            base.OnRestart();
            picker.StartScanning();
            if (ViewModel.IsLoading)
            {
                picker.PauseScanning();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnPause()
        {
            // Mirrors OnResume in reverse: unsubscribe, then stop the camera.
            ViewModel.UnsubsribeMessenger();
            picker.StopScanning();
            base.OnPause();
        }

        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }

        /// <summary>
        /// Turns the dimension from pixels back to dp by dividing by density and applies it as sp;
        /// three or more characters shrink it to 65%. Example: 20 dp on a density-2 screen gives 40
        /// px / 2 = 20, so "100" is shown at 13 sp.
        /// </summary>
        void updateTotalItemsSize()
        {

            TextView tvTotalItemsInCart = FindViewById<TextView>(Resource.Id.tvCartCounter);
            if (tvTotalItemsInCart != null)
            {
                int totalItemsTextSize = (int)(Resources.GetDimension(Resource.Dimension.navbarTotaltemsInCartText) / Resources.DisplayMetrics.Density);
                if (tvTotalItemsInCart.Text.Length >= 3)
                {
                    float size = totalItemsTextSize * 0.65f;
                    tvTotalItemsInCart.SetTextSize(ComplexUnitType.Sp, size);
                }
                else
                {
                    tvTotalItemsInCart.SetTextSize(ComplexUnitType.Sp, totalItemsTextSize);
                }
            }


        }

        /// <summary>
        /// Sets the spinner flag so ScannerSleep will not resume, then calls the base drawer-open
        /// handler, bypassing this class's override.
        /// </summary>
        public void PauseScanning()
        {
            activeSpinner = true;
            base.OnDrawerOpened(mainDrawer);
        }

        /// <summary>
        /// Clears the spinner flag and runs the drawer-closed handler on the main drawer.
        /// </summary>
        public void ResumeScanning()
        {
            activeSpinner = false;
            OnDrawerClosed(mainDrawer);
        }

        /// <summary>
        /// Opens the quantity popup beside the list and pauses scanning until it closes. It does
        /// nothing while another popup is open or when the animation view has no parent.
        /// </summary>
        public override void addListToMainView(ArrayAdapter<int> adapter, View v, ScannedItem selectedItem)
        {
            if (showsPopup || scanAnimationView.Parent == null)
            {
                return;
            }
            (_itemsListView as BindableGroupRecyclerView).CustomNotifyItemChanged(-1, -1);

            showsPopup = true;

            picker.PauseScanning();

            removeScanAnimation();


            LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout2);


            Point size = new Point();
            WindowManager.DefaultDisplay.GetRealSize(size);
            popUp = new PopupWindow(this);

            // inflate your layout or dynamically add view
            popUp.ContentView = LayoutInflater.Inflate(Resource.Layout.custom_spinner_view, null);

            int popupTop = 0;
            // An exact 16:9 screen places the popup top at half the height, any other ratio at
            // height / 2.5. Example: 1080x1920 gives 960; 1080x2340 gives 936.
            if (((double)size.Y / (double)size.X) == (double)16 / 9)
            {
                popupTop = size.Y / 2;
            }
            else
            {
                popupTop = (int)(size.Y / 2.5);
            }

            // Horizontally centred, shifted left by 27 dp, which is about half the 55 dp width set
            // below.
            popUp.ShowAtLocation(linearLayout, GravityFlags.NoGravity, (size.X / 2) - convertDpToPixel(27), popupTop);
            popUp.OutsideTouchable = false;
            popUp.Touchable = true;

            // Width 55 dp; height runs from popupTop to 8 dp above the bottom of the screen.
            popUp.Update(convertDpToPixel(55), size.Y - popupTop - convertDpToPixel(8));

            ListView spinnerListView = popUp.ContentView.FindViewById<ListView>(Resource.Id.spinnerListView);


            spinnerListView.Adapter = adapter;
            // Row quantity - 1 is placed 250 px from the top, so row 0 stands for quantity 1.
            spinnerListView.SetSelectionFromTop(selectedItem.quantity - 1, 250); //the highlited number moves when the the dialogs shows

            popUp.Focusable = true;
            popUp.Update();

            // The only path that clears showsPopup for this popup and brings scanning and the
            // animation back.
            popUp.SetOnDismissListener(new PopupWindowOnDismissListener(() =>
            {
                showsPopup = false;
                picker.ResumeScanning();
                addScanAnimation();
            }));

            spinnerListView.OnItemClickListener = new ItemClickListener(popUp, ViewModel, selectedItem);
        }

        /// <summary>
        /// Starts a new calculation only when the previous one has finished and both total views
        /// exist. The totals fade out while a background loop animates the "updating" label. After
        /// at most 13 s the flag is forced true and the totals fade back in.
        /// </summary>
        public async void startBasketCalculation()
        {

            if (ViewModel.FinishedBasketCalculation)
            {
                if (totalPriceTextView != null && vatExcludedTextView != null)
                {
                    ViewModel.CallBasketCalculation();

                    setCellAlpha(0.3f);

                    TextView updatingTotalsTv = FindViewById<TextView>(Resource.Id.updatingTotalsTextView);
                    if (updatingTotalsTv != null)
                    {

                        animateTotals(false);

                        await Task.Run(() =>
                        {
                            DateTime timeStarted = DateTime.Now;
                            // Polls every 333 ms, stopping early once the view model reports the
                            // calculation finished.
                            while (new TimeSpan(DateTime.Now.Ticks - timeStarted.Ticks).TotalSeconds < 13)
                            {
                                System.Threading.Thread.Sleep(333);
                                if (ViewModel.FinishedBasketCalculation)
                                {
                                    break;
                                }

                               RunOnUiThread(() => 
                                {
	                                // Each tick adds a dot until the text contains "...", then
	                                // resets it to the localized base text, so the dots cycle.
	                                if (updatingTotalsTv.Text.Contains("..."))
	                                {
	                                    updatingTotalsTv.Text = LanguageUtils.LocalizedString("updatingTotals");
	                                }
	                                else
	                                {
	                                    updatingTotalsTv.Text += ".";
	
	                                }});
                            }
                            // Runs on both exit paths, so after a timeout the calculation counts
                            // as finished and a new one may start.
                            RunOnUiThread(() => {
                                ViewModel.FinishedBasketCalculation = true;
                                animateTotals(true);
                            });


                        });
                    }
                }
            }

        }

        /// <summary>
        /// With isFinished false the totals and their labels fade to 0 and the updating label to 1;
        /// with true the fades reverse and the error popup is checked. Each fade lasts 150 ms.
        /// </summary>
        private void animateTotals(bool isFinished)
        {
            float startAlpha = isFinished == true ? 1 : 0;
            float endAlpha = isFinished == true ? 0 : 1;
            int duration = 150;
            TextView vatPlusText = FindViewById<TextView>(Resource.Id.vatIncluded);
            TextView vatExcludedText = FindViewById<TextView>(Resource.Id.vatExcluded);
            TextView updatingTotalsTextView = FindViewById<TextView>(Resource.Id.updatingTotalsTextView);
            totalPriceTextView.Animate().SetDuration(duration).Alpha(startAlpha).Start();
            vatExcludedTextView.Animate().SetDuration(duration).Alpha(startAlpha).Start();
            vatPlusText.Animate().SetDuration(duration).Alpha(startAlpha).Start();
            vatExcludedText.Animate().SetDuration(duration).Alpha(startAlpha).Start();
            updatingTotalsTextView.Animate().SetDuration(duration).Alpha(endAlpha).Start();
            setCellAlpha(1f);

            if (isFinished)
            {
                showErrorListPopup();
            }
        }

        /// <summary>
        /// Shows pending item errors of the active order in a dialog, or appends them to the one
        /// already open. With no errors, it finishes the activity when checkout was tapped and
        /// items exist.
        /// </summary>
        private void showErrorListPopup()
        {
            if (AppManager.instance.appUser != null && AppManager.instance.activeOrder != null && AppManager.instance.activeOrder != null)
            {
                SmartOrder smartOrder = AppManager.instance.activeOrder;

                List<ItemErrorDto> itemErrors = smartOrder.itemErrors;
                if (itemErrors != null && itemErrors.Count > 0)
                {
                    // The copy goes to the adapter; the order's list is cleared so the same errors
                    // are not shown again.
                    List<ItemErrorDto> errorList = new List<ItemErrorDto>(itemErrors);
                    if (itemErrorListAdapter != null)
                    {
                        itemErrorListAdapter.AddItems(errorList);
                        itemErrors.Clear();
                    }
                    else
                    {
                        // Pauses scanning and sets showsPopup for the dialog's lifetime, as the
                        // quantity popup does.
                        itemErrors.Clear();
                        (_itemsListView as BindableGroupRecyclerView).CustomNotifyItemChanged(-1, -1);
                        picker.PauseScanning();
                        showsPopup = true;
                        removeScanAnimation();
                        var dialog = VersionCheck.CreateDialog(this);

                        View customView = LayoutInflater.Inflate(Resource.Layout.errorItemList, null);
                        TextView titleTextView = customView.FindViewById<TextView>(Resource.Id.titleTextView);
                        Button okButton = customView.FindViewById<Button>(Resource.Id.okButton);


                        okButton.SetOnClickListener(new ButtonOnClickListener(() => { dialog.Dismiss(); }));

                        itemErrorListAdapter = new ItemErrorListAdapter(this, errorList);
                        ListView errorItemListView = customView.FindViewById<ListView>(Resource.Id.errorOfflineListView);
                        errorItemListView.Adapter = itemErrorListAdapter;

                        // On dismiss, clears the adapter reference and both lists, resumes
                        // scanning and shows the animation. It reads clickedOnCheckout when the
                        // dialog closes, not its value at this point.
                        DialogOnDismissListener dismissListener = new DialogOnDismissListener(() =>
                        {
                            itemErrorListAdapter = null;
                            errorList.Clear();
                            itemErrors.Clear();
                            ViewModel.didClickedOnCheckout = false;
                            showsPopup = false;
                            picker.ResumeScanning();
                            addScanAnimation();
                            if (clickedOnCheckout)
                            {
                                Finish();
                            }
                        });

                        dialog.SetOnDismissListener(dismissListener);

                        // Only the OK button or another dismiss path closes the dialog; the
                        // transparent window background lets the custom layout draw its own shape.
                        dialog.SetCanceledOnTouchOutside(false);
                        dialog.SetView(customView);
                        customView.LayoutDirection = LayoutDirection.Ltr;
                        dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                        dialog.Show();
                    }
                }
                else
                {
                    ViewModel.didClickedOnCheckout = false;
                    if (clickedOnCheckout && ViewModel.ScannedItems.Count > 0)
                    {
                        Finish();
                    }
                }
            }
            else
            {
                if(clickedOnCheckout && ViewModel.ScannedItems.Count > 0)
                {
                    Finish();
                }
            }
            // Reset on every call, so a checkout tap affects only the next pass through this
            // method.
            clickedOnCheckout = false;
        }

        private void setCellAlpha(float alpha)
        {
        }


        /// <summary>
        /// The overlay is hidden while scanning is paused or a popup is open, and shown again on
        /// resume.
        /// </summary>
        protected override void removeScanAnimation()
        {
            scanAnimationView.Visibility = ViewStates.Gone;
        }

        protected override void addScanAnimation()
        {
            scanAnimationView.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// After the base drawer handling, the list gets a refresh notice through the recycler
        /// view's own method.
        /// </summary>
        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);
            (_itemsListView as BindableGroupRecyclerView).CustomNotifyItemChanged(-1, -1);
        }
    }
}
