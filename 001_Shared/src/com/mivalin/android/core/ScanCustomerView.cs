/*
 * Scans a customer's card with the Scandit picker on the cart-scan layout, with the member card
 * title and the web view hidden. Each scanned code goes to the view model's addCustomer. The
 * picker then pauses and is resumed from a worker thread once at least a second has passed and the
 * view model is no longer loading. Scanning starts on resume and stops on pause and on back; back
 * opens the main screen and closes this one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Scandit;
using Scandit.Interfaces;
using ScanditBarcodePicker.Android;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Scans the customer's card for the order, on the cart screen's layout; back skips it.
    /// </summary>
    [Activity(Label = "ScanCustomerView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ScanCustomerView : MenuableActivity<ScanCustomerViewModel>, IScanditSDKListener, View.IOnTouchListener
    {
        /// <summary>
        /// Created in OnViewModelSet and returned by GetPicker; the lifecycle overrides below
        /// assume it is already set.
        /// </summary>
        private ScanditSDKAutoAdjustingBarcodePicker picker;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.scan_cart_root_view);
            FindViewById<TextView>(Resource.Id.titleTextView).Text = LanguageUtils.LocalizedString("scanMemberCard");
            FindViewById(Resource.Id.scanCartWebView).Visibility = ViewStates.Gone;
            FindViewById<ImageView>(Resource.Id.settingsLogo).SetOnTouchListener(this);
            FindViewById<RelativeLayout>(Resource.Id.rightLayout1).SetOnClickListener(new ButtonOnClickListener(OnBackPressed));
            picker = new ScanditSDKAutoAdjustingBarcodePicker(this, ScanditLicense.AppKey, 0);
            // The activity receives the picker's scans as its IScanditSDKListener.
            picker.OverlayView.AddListener(this);
            FindViewById<LinearLayout>(Resource.Id.scanAreaLinearLayout).AddView(picker);
            HandleMenu(new LinkedList<int>(new[] { Resource.Id.scanCartLayout, Resource.Id.resetCartLayout }));
        }

        protected override ScanditSDKAutoAdjustingBarcodePicker GetPicker()
        {
            return picker;
        }

        /// <summary>
        /// The scanner pauses until the card is attached, so one card is not sent twice.
        /// </summary>
        public async void DidScanBarcode(string barcode, string symbology)
        {
            picker.PauseScanning();
            ViewModel.addCustomer(barcode);
            await Task.Run(() =>
            {
                // The 1000 ms wait comes before the first IsLoading check, and after it IsLoading
                // is polled every 200 ms. For example, a load that ends 1.5 s after the scan
                // resumes scanning at about 1.6 s.
                Java.Lang.Thread.Sleep(1000);
                while (ViewModel.IsLoading)
                {
                    Java.Lang.Thread.Sleep(200);
                }
                // Called from the worker thread, not the UI thread.
                picker.ResumeScanning();
            });
        }

        /// <summary>
        /// Cancel and manual search do nothing here.
        /// </summary>
        public void DidCancel()
        {
        }

        public void DidManualSearch(string text)
        {
        }

        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called. Scanning stops, the main view model is requested,
            // and this activity finishes.
            picker.StopScanning();
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
            Finish();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, to match the stop in OnPause.
            picker.StartScanning();
        }

        protected override void OnPause()
        {
            base.OnPause();
            picker.StopScanning();
        }

        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }
    }
}
