using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Shared;

namespace com.mivalin.android.core
{
	/// <summary>
	/// The POS screen's back layout and rating popup.
	/// </summary>
	public partial class PosPaymentView
	{
		/// <summary>
		/// Shoppers whose store offers more than one way to pay get the back layout, which leads
		/// to the payment options (as back does while it shows); staff go back to the basket.
		/// </summary>
		private void HandleBackLayout()
		{
			goBackView = FindViewById<RelativeLayout>(Resource.Id.backBtnLayout);
			Settings s = AppManager.instance.settings;
			var options = AppManager.instance.activeOrder.store == null ? null : AppManager.instance.activeOrder.store.PaymentOptions;
			if (!s.IsAdmin && !s.IsOperator && options != null && options.Count > 1)
			{
				goBackView.Visibility = ViewStates.Visible;
				goBackView.Click += (sender, e) => OnBackPressed();
			}
		}

		/// <summary>
		/// Shown by the rating thread unless the screen was left meanwhile (the thread is dropped).
		/// </summary>
		private void ShowRatingPopUp()
		{
			if (ratingThread != null && !IsFinishing)
			{
				popUp = RatingPopUp.Show(this, ratingBarChanged);
			}
		}
	}

	/// <summary>
	/// The popup that asks the shopper to rate the shopping (layout rate_view): its button is
	/// enabled by the screen's rating handler once a star is set; rating or "not now" closes it.
	/// It is shown once: DidShowRatingScreenKey is set.
	/// </summary>
	public static class RatingPopUp
	{
		public static PopupWindow Show(Activity activity, EventHandler<RatingBar.RatingBarChangeEventArgs> ratingChanged)
		{
			View view = activity.LayoutInflater.Inflate(Resource.Layout.rate_view, null);
			var popUp = new PopupWindow(view, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, true);
			view.FindViewById<RatingBar>(Resource.Id.rating).RatingBarChange += ratingChanged;
			view.FindViewById<Button>(Resource.Id.rateBtn).Click += (sender, e) => popUp.Dismiss();
			view.FindViewById<TextView>(Resource.Id.notNowTv).Click += (sender, e) => popUp.Dismiss();
			popUp.ShowAtLocation(activity.Window.DecorView, GravityFlags.Center, 0, 0);
			AppManager.instance.AddObjectToAdditionalAttributes(AppManager.DidShowRatingScreenKey, true);
			return popUp;
		}
	}
}
