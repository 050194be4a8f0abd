/*
 * Turns a pick in an item's quantity spinner into a quantity change on the payment view, holding
 * the view only through a weak reference.
 */
using System;
using Android.Widget;
using Shared;
using Android.Views;

namespace com.mivalin.android.core
{
	public class SpinnerItemClickListener : Java.Lang.Object, AdapterView.IOnItemClickListener
	{
		private ScannedItem bag;
		private WeakReference<PosPaymentView> _weakMainView;
		private View spinnerButton;
		public SpinnerItemClickListener(ScannedItem selectedItem, PosPaymentView mainView,View spinnerButton)
		{
			bag = selectedItem;
			_weakMainView = new WeakReference<PosPaymentView>(mainView);
			this.spinnerButton = spinnerButton;
		}

		public void OnItemClick(AdapterView parent, View view, int position, long id)
		{
			if (bag != null)
            {
                PosPaymentView mainView;
                _weakMainView.TryGetTarget(out mainView);
                mainView.setLastViewUsed(spinnerButton);
                // The spinner position is zero-based, so position 2 means quantity 3; with a
                // current quantity of 1, the delta passed is 3 - 1 = 2.
                mainView.ViewModel.addQuantityFromSpinner(bag, ((position + 1) - bag.quantity));
            }
		}
	}
}
