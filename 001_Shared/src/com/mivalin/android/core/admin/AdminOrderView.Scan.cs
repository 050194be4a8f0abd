/*
 * Builds the admin rescan screen: the Scandit picker, with a scan animation added over it and a
 * manual barcode button, placed in the scan area. The total is bound to Price, and the list's
 * adapter items to ScannedItems when the list is a BindableGroupRecyclerView. A typed barcode
 * takes the same path as a scanned one, through DidScanBarcode.
 */
using System.Collections.Generic;
using Android.Support.V4.Widget;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core.admin
{
    /// <summary>
    /// The rescan screen's set-up: the picker with its animation and manual barcode button over the
    /// scan area, the order's rows and total, and the count of verified items.
    /// </summary>
    public partial class AdminOrderView
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.main_activity_admin_view);
            picker = new Scandit.ScanditSDKAutoAdjustingBarcodePicker(this, appKey, 0);
            picker.OverlayView.AddListener(this);
            scanAnimationView = new ScanAnimation(this);
            // The animation is a child of the picker, and GetScanAnimation returns this same view.
            picker.AddView(scanAnimationView);
            addManualBarcodeButton();
            FindViewById<LinearLayout>(Resource.Id.scanAreaLinearLayout).AddView(picker);
            mainDrawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            mainTotalTv = FindViewById<CurrencyTextView>(Resource.Id.totalVatIncludedTextView);
            var set = this.CreateBindingSet<AdminOrderView, AdminOrderViewModel>();
            set.Bind(mainTotalTv).For(v => v.Text).To(vm => vm.Price);
            // The as cast gives null for any other kind of view; then only the total is bound.
            var list = FindViewById(Resource.Id.lvItemsList) as BindableGroupRecyclerView;
            if (list != null)
            {
                set.Bind(list.mAdapter).For(a => a.ItemsSource).To(vm => vm.ScannedItems);
            }
            set.Apply();
            HandleMenu(new LinkedList<int>(new[] { Resource.Id.scanCartLayout, Resource.Id.resetCartLayout, Resource.Id.historyLayout }));
            // Runs after the bindings are applied.
            setNumberOfItems();
        }

        protected override ScanAnimation GetScanAnimation()
        {
            return scanAnimationView;
        }

        private void addManualBarcode()
        {
            showManualBarcodeDialog();
        }

        /// <summary>
        /// A typed barcode counts as a scan.
        /// </summary>
        protected override void ManualBarcodeEntered(string barcode)
        {
            // "manual" is passed as the symbology, and the barcode text goes on exactly as a
            // camera scan would.
            DidScanBarcode(barcode, "manual");
        }
    }
}
