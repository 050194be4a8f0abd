/*
 * Holds the text views of one admin order row, looked up once when the row is created, and reports
 * taps on the row's inner layout to the click listener together with the row's adapter position.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using static Android.Views.View;

namespace com.mivalin.android.core
{
	internal class AdminOrderRowViewHolder : RecyclerView.ViewHolder, View.IOnClickListener
	{

		/// <summary>
		/// The adapter passes the same listener to every row it creates; when it is null, taps are
		/// ignored.
		/// </summary>
		protected IClickListener clickListener;
		
		internal TextView orderIdTv;
		internal TextView totalItems;
		internal TextView validationReason;
		internal TextView gapTextInfo;
		internal CurrencyTextView orderAmount;

		public AdminOrderRowViewHolder(View itemView, IClickListener listener) : base(itemView)
		{
			this.clickListener = listener;
			orderIdTv = itemView.FindViewById<TextView>(Resource.Id.orderIdTv);
			totalItems = itemView.FindViewById<TextView>(Resource.Id.totalItems);
			validationReason = itemView.FindViewById<TextView>(Resource.Id.validationReason);
			gapTextInfo = itemView.FindViewById<TextView>(Resource.Id.gapTextInfo);
			orderAmount = itemView.FindViewById<CurrencyTextView>(Resource.Id.orderAmount);

			View view = itemView.FindViewById<View>(Resource.Id.relativeLayout2);
			view.SetOnClickListener(this);

		}

		public void OnClick(View v)
		{
			// AdapterPosition is read at tap time, so it gives the row's current place in the
			// list.
			if (this.clickListener != null)
				this.clickListener.OnClick(v, this.AdapterPosition);
		}

	} 
}
