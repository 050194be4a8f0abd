/*
 * Lets the user scan a box code, a QR code or CODE 128 barcode, while the reduced price and both
 * totals stay bound to the view model. The picker is built in OnViewModelSet with the scan overlay
 * drawn inside it, and the base class reaches both through the GetPicker and GetScanAnimation
 * overrides. Scanning runs only between OnResume or OnRestart and OnPause. It is also stopped on
 * back and on a successful scan. A scan stores the code in AppManager.instance.BoxId and asks the
 * view model to move on to verification.
 */
using System;
using System.Collections.Generic;

using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.ViewModels;
using Scandit;
using Scandit.Interfaces;
using ScanditBarcodePicker.Android;
using com.mivalin.android.core;
using Shared;
using Cirrious.MvvmCross.Binding.BindingContext;

namespace com.mivalin.android.core
{
    [Activity(Label = "GoToCheckoutView",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class GoToCheckoutView : MenuableActivity<GoToCheckoutViewModel>, IScanditSDKListener, View.IOnTouchListener
    {
        private ScanditSDKAutoAdjustingBarcodePicker picker;
        private ScanAnimation scanAnimationView;

        public static String appKey = ScanditLicense.AppKey;

        private RelativeLayout backBtnLayout;
        private CurrencyTextView rewardsCounterTextView;
        private ImageView settingsLogo;

        /// <summary>
        /// Builds the screen once the view model exists. It binds the reduced price, embeds the
        /// picker in the scan area and registers this activity for scan callbacks. The camera does
        /// not start here; it starts in OnResume.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.gotocheckout_root_view);
            settingsLogo = FindViewById<ImageView>(Resource.Id.settingsLogo);
            settingsLogo.SetOnTouchListener(this);
            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.backBtnLayout);
            backBtnLayout.SetOnClickListener(new ButtonOnClickListener(OnBackPressed));
            rewardsCounterTextView = FindViewById<CurrencyTextView>(Resource.Id.rewardsCounterTextView);
            this.CreateBinding(rewardsCounterTextView).For(rc => rc.Text).To<GoToCheckoutViewModel>(vm => vm.ReductedPrice).Apply();

            // The box code is a QR code or a CODE 128 barcode.
            picker = new ScanditSDKAutoAdjustingBarcodePicker(this, appKey, 0);
            picker.SetQrEnabled(true);
            picker.SetCode128Enabled(true);
            scanAnimationView = new ScanAnimation(this);
            picker.AddView(scanAnimationView);
            // Scan results arrive through DidScanBarcode, DidCancel and DidManualSearch below.
            picker.OverlayView.AddListener(this);
            FindViewById<LinearLayout>(Resource.Id.scanAreaLinearLayout).AddView(picker);

            HandleMenu(new LinkedList<int>(new[] { Resource.Id.scanCartLayout, Resource.Id.resetCartLayout }));
            bindTotals();
        }

        /// <summary>
        /// Returns the overlay created in OnViewModelSet, so it is null until that method has run.
        /// </summary>
        protected override ScanAnimation GetScanAnimation()
        {
            return scanAnimationView;
        }

        /// <summary>
        /// The VAT-included field shows Price and the VAT-excluded field shows TotalGrossPrice,
        /// each through its own binding set.
        /// </summary>
        void bindTotals()
        {
            var totalIncVatTextView = FindViewById<CurrencyTextView>(Resource.Id.totalVatIncludedTextView);
            this.CreateBindingSet<GoToCheckoutView, GoToCheckoutViewModel>()
                .Bind(totalIncVatTextView)
                .For(rc => rc.Text)
                .To(vm => vm.Price)
                .Apply();

            var totalExcVatTextView = FindViewById<CurrencyTextView>(Resource.Id.totalVatExcludedTextView);
            this.CreateBindingSet<GoToCheckoutView, GoToCheckoutViewModel>()
                .Bind(totalExcVatTextView)
                .For(rc => rc.Text)
                .To(vm => vm.TotalGrossPrice)
                .Apply();
        }

        protected override ScanditSDKAutoAdjustingBarcodePicker GetPicker()
        {
            return picker;
        }

        public override void OnBackPressed() {
            // Disabled first so that repeated taps on the back layout cannot start navigation
            // twice. Scanning stops before the activity finishes, and the main screen is requested
            // last.
            backBtnLayout.Clickable = false;
            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            picker.StopScanning();
            Finish();
            viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
        }

        public void DidScanBarcode(String barcode, String symbology)
        {
            // Stops the camera and removes the overlay before anything else so that no second scan
            // fires during navigation. The back layout is disabled for the same reason, and the
            // scanned text becomes the box id before verification starts.
            ScannerSleep();
            backBtnLayout.Clickable = false;
            AppManager.instance.BoxId = barcode;
            ViewModel.goToVerify();
        }

        public void ScannerSleep()
        {

            picker.StopScanning();
            // The overlay is detached only while it is still attached, so a second call leaves it
            // alone. The cast assumes that its parent is a RelativeLayout.
            if (scanAnimationView.Parent != null)
            {
                ((RelativeLayout)scanAnimationView.Parent).RemoveView(scanAnimationView);
            }
            System.GC.Collect();
        }


        protected override void OnResume()
        {
            base.OnResume();
            picker.StartScanning();
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            picker.StartScanning();
        }

        protected override void OnPause()
        {
            // Scanning is stopped before the base pause runs, so the camera is not left running in
            // the background.
            picker.StopScanning();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public void DidCancel()
        {
            Console.WriteLine("Cancel was pressed.");
        }

        public void DidManualSearch(String text)
        {
            Console.WriteLine("Search was used.");
        }

        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }
    }
}
