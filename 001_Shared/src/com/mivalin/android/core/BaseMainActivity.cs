using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core
{
	/// <summary>
	/// Base of the screens that show the basket and add to it: the push to POS button of the side
	/// menu and the manual barcode dialog.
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
		/// Scanning pauses while the shopper types a barcode; Done adds it like a scan, an empty
		/// barcode adds nothing.
		/// </summary>
		protected void showManualBarcodeDialog()
		{
			PauseScanning();
			var dialog = VersionCheck.GetBuilder(this);
			View view = LayoutInflater.Inflate(Resource.Layout.manual_barcode_popup_view, null);
			var barcodeEditText = view.FindViewById<EditText>(Resource.Id.BarcodeEditText);
			view.FindViewById<Button>(Resource.Id.closeButton).SetOnClickListener(new ButtonOnClickListener(dialog.Dismiss));
			view.FindViewById<Button>(Resource.Id.doneButton).SetOnClickListener(new ButtonOnClickListener(() =>
			{
				string barcode = Mvx.Resolve<IItemBarcoderUtil>().ManageManualBarcode(barcodeEditText.Text.Trim());
				dialog.Dismiss();
				if (barcode.Length > 0)
				{
					ViewModel.AddItem(barcode, 1);
					UpdateListWithOfflineItems();
				}
			}));
			dialog.SetOnDismissListener(new DialogOnDismissListener(ResumeScanning));
			dialog.SetView(view);
			dialog.Show();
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
