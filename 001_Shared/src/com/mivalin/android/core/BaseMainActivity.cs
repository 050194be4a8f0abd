using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Base of the screens that show the basket and add to it: the push to POS button of the side
    /// menu and what the manual barcode dialog adds.
    /// </summary>
    public abstract class BaseMainActivity<TViewModel> : MenuableActivity<TViewModel> where TViewModel : MainViewModel
    {
        /// <summary>
        /// The side menu's push to POS button, hidden unless staff may push the order.
        /// </summary>
        protected View mPushToPosBtn
        {
            get { return FindViewById(Resource.Id.pushToPosBtn); }
        }

        /// <summary>
        /// The count bubble and the side menu show the order's number of items.
        /// </summary>
        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            this.CreateBinding(FindViewById<TextView>(Resource.Id.tvCartCounter)).For(v => v.Text).To<MainViewModel>(vm => vm.Count).Apply();
            this.CreateBinding(FindViewById<TextView>(Resource.Id.textViewOrderCount)).For(v => v.Text).To<MainViewModel>(vm => vm.Count).Apply();
        }

        /// <summary>
        /// A typed barcode is added like a scan.
        /// </summary>
        protected override void ManualBarcodeEntered(string barcode)
        {
            ViewModel.AddItem(barcode, 1);
            UpdateListWithOfflineItems();
        }

        /// <summary>
        /// Shows whether the app works offline, and the item errors, once the view model settled.
        /// </summary>
        public virtual void UpdateListWithOfflineItems()
        {
        }

        /// <summary>
        /// Shows the quantities of adapter for the line item, opened from its view v.
        /// </summary>
        public virtual void addListToMainView(ArrayAdapter<int> adapter, View v, ScannedItem item)
        {
        }
    }
}
