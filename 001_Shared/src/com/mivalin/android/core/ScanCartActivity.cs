/*
 * Hosts the barcode scanning screen: a Scandit picker set up for QR codes carries the
 * ScanAnimation overlay and reports its scans to this activity. Each scan pauses the picker and
 * removes the overlay, then passes the code to ViewModel.addCart; scanning resumes only after 2.5
 * s and once the view model stops loading. The back control appears only for an active order with
 * a member and a user, and both it and the back key return to the main view; otherwise back needs
 * a double press. Scanning starts on start, resume and restart and stops on pause.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Cirrious.CrossCore;
using Shared;
using Android.Content;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using ScanditBarcodePicker.Android;
using Scandit.Interfaces;
using System.Threading.Tasks;
using System.Threading;
using Android.Support.V7.Widget;
using Scandit;
using Android.Views;
using Android.Webkit;
using Android.Content.PM;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.ViewModels;
using System.Collections.Generic;

namespace com.mivalin.android.core
{
    [Activity(Label = "ScanCartActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ScanCartActivity : MenuableActivity<ScanCartViewModel>, IScanditSDKListener, View.IOnTouchListener
    {

        public static string appKey = ScanditLicense.AppKey;
        private Scandit.ScanditSDKAutoAdjustingBarcodePicker picker;
        private ScanAnimation scanAnimationView;
        private RelativeLayout backBtnLayout;
        private DateTime lastPressTime;

        private const long doublePressInterval_ms = 1500;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            SetContentView(Resource.Layout.scan_cart_root_view);

            overrideFonts(false, (ViewGroup)FindViewById(Resource.Id.contentLayout));
            overrideFonts(false, (ViewGroup)FindViewById(Resource.Id.navBarLayout));

            // The web view is optional in the layout; when present it plays a bundled HTML
            // animation with scrolling and zoom controls turned off.
            var webView = FindViewById<WebView>(Resource.Id.scanCartWebView);
            if (webView != null)
            {
                webView.Settings.LoadWithOverviewMode = true;
                webView.SetOnTouchListener(new WebViewOnTouchListener());
                webView.Settings.UseWideViewPort = true;
                webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                webView.Settings.BuiltInZoomControls = false;
                webView.SetScrollContainer(false);
                webView.HorizontalScrollBarEnabled = false;
                webView.VerticalScrollBarEnabled = false;

                webView.LoadUrl("file:///android_asset/scan_cart_anim.html");
            }

            ImageView settingsBtn = FindViewById<ImageView>(Resource.Id.settingsLogo);
            settingsBtn.SetOnTouchListener(this);

            LinearLayout scanAreaLayout = (LinearLayout)FindViewById(Resource.Id.scanAreaLinearLayout);
            // Of the symbologies set here only QR is switched on; the picker's own viewfinder and
            // torch control are hidden, and the added ScanAnimation is drawn inside the picker
            // instead.
            picker = new ScanditSDKAutoAdjustingBarcodePicker(this, appKey, 0);
            picker.SetQrEnabled(true);
            picker.SetGS1DataBarEnabled(false);
            picker.SetDataMatrixEnabled(false);
            picker.SetPdf417Enabled(false);
            picker.SetEan8Enabled(false);
            picker.SetEan13AndUpc12Enabled(false);
            picker.SetCode128Enabled(false);
            picker.OverlayView.SetTorchEnabled(false);
            picker.OverlayView.DrawViewfinder(false);

            scanAnimationView = new ScanAnimation(this);
            picker.AddView(scanAnimationView);

            picker.OverlayView.AddListener(this);

            scanAreaLayout.AddView(picker);

            //the back button and Settings menu
            HandleBackButton();

            LinkedList<int> menuItemIds = new LinkedList<int>();
            menuItemIds.AddLast(Resource.Id.scanCartLayout);
            menuItemIds.AddLast(Resource.Id.resetCartLayout);
            HandleMenu(menuItemIds);

        }

        /// <summary>
        /// Shows the back control only when there is an active order whose memberId is set and an
        /// app user exists; in every other case it stays invisible with no click handler, and
        /// OnBackPressed reads this visibility to choose its path.
        /// </summary>
        private void HandleBackButton()
        {
            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.rightLayout1);
            if (AppManager.instance.activeOrder == null)
            {
                backBtnLayout.Visibility = ViewStates.Invisible;
            }
            else
            {
                backBtnLayout.Visibility = ViewStates.Visible;
                if (AppManager.instance.appUser == null || string.IsNullOrEmpty(AppManager.instance.activeOrder.memberId))
                {
                    backBtnLayout.Visibility = ViewStates.Invisible;
                }
                else
                {
                    backBtnLayout.SetOnClickListener(new ButtonOnClickListener(() => {
                        GoBack();
                    }));
                }
            }
        }

        protected override ScanditSDKAutoAdjustingBarcodePicker GetPicker()
        {
            return this.picker;
        }

        protected override ScanAnimation GetScanAnimation()
        {
            return this.scanAnimationView;
        }

        private void GoBack()
        {
            // Disabling the control stops a second tap from starting another navigation. Unlike
            // the two routes below, this one does not finish the activity, so it stays in the back
            // stack.
            backBtnLayout.Clickable = false;
            IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            this.picker.StopScanning();
            dispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
        }

        private void goToScanCustomerViewModel()
        {
            backBtnLayout.Clickable = false;
            IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            this.picker.StopScanning();
            dispatcher.ShowViewModel(MvxViewModelRequest<ScanCustomerViewModel>.GetDefaultRequest());
            Finish();
        }

        private void GoExit()
        {
            backBtnLayout.Clickable = false;
            IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            this.picker.StopScanning();
            dispatcher.ShowViewModel(MvxViewModelRequest<ExitAppViewModel>.GetDefaultRequest());
            Finish();
        }

        /// <summary>
        /// Runs for each detected code. After addCart, a pool thread waits 2.5 s and then polls
        /// IsLoading every 0.5 s: if loading ends at 3.2 s, the checks at 2.5 and 3.0 s still see
        /// it loading, and scanning resumes near 3.5 s. The overlay is added again on the UI thread
        /// only if it is not already attached.
        /// </summary>
        public async void DidScanBarcode(string barcode, string symbology)
        {
            ScannerSleep();

            ViewModel.addCart(barcode);

            await Task.Run(() =>
            {
                Thread.Sleep(2500);
                while (ViewModel.IsLoading)
                {
                    Thread.Sleep(500);
                }
                this.picker.ResumeScanning();
                RunOnUiThread(() =>
                {
                    if (scanAnimationView.Parent == null)
                    {
                        picker.AddView(scanAnimationView);
                    }
                });
            });
        }

        public void ScannerSleep()
        {
            // Codes are ignored until DidScanBarcode resumes the picker; the removal casts the
            // overlay's parent, which is the picker, to RelativeLayout.
            this.picker.PauseScanning();
            if (scanAnimationView.Parent != null)
            {
                ((RelativeLayout)scanAnimationView.Parent).RemoveView(scanAnimationView);
            }
            System.GC.Collect();
        }

        public void DidCancel()
        {
            System.Console.WriteLine("Cancel was pressed.");
            Finish();
        }

        public void DidManualSearch(string text)
        {
            System.Console.WriteLine("Search was used.");
        }

        public override void OnBackPressed()
        {
            if (backBtnLayout.Visibility == ViewStates.Visible)
            {
                // The visibility was set when the screen opened; if the user, the order or its
                // member has gone since then, back leads to the customer scan instead of the main
                // view.
                if (AppManager.instance.appUser == null || AppManager.instance.activeOrder == null || string.IsNullOrEmpty(AppManager.instance.activeOrder.memberId))
                {
                    goToScanCustomerViewModel();
                    return;
                }
                GoBack();
            }
            else
            {
                // Without a back control, two presses within 1500 ms are needed to close the task.
                DateTime now = DateTime.Now;

                if ((now - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
                {
                    FinishAffinity();
                    return;
                }
                Toast.MakeText(this, Resources.GetString(Resource.String.pressAgain), ToastLength.Short).Show();

                lastPressTime = now;
            }
        }

        /// <summary>
        /// Scanning starts in OnStart, OnResume and OnRestart, so a fresh launch calls
        /// StartScanning twice; OnPause stops it, so the camera scans only while the screen is in
        /// front.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            this.picker.StartScanning();
        }

        protected override void OnResume()
        {
            base.OnResume();
            this.picker.StartScanning();
        }

        protected override void OnRestart()
        {
            // The drawer is closed before the screen shows again.
            CloseDrawer();
            base.OnRestart();
            this.picker.StartScanning();
        }

        protected override void OnPause()
        {
            base.OnPause();
            this.picker.StopScanning();
        }

        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }
    }
}
