/*
 * Holds the looked-up views of one past-order row, so binding code can fill the row's id, date,
 * amount and invoice button without searching the view tree again.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Holder for one past order's row (historical_transaction_details): its id, time, amount and
    /// the button that opens its invoice.
    /// </summary>
    internal class HistoricalTransactionViewHolder : RecyclerView.ViewHolder
    {
        internal TextView historicalTransactionId;
        internal TextView historicalTransactionDate;
        internal CurrencyTextView historicalTransactionAmount;
        internal Button viewHistoricalTransactionBtn;

        public HistoricalTransactionViewHolder(View itemView, IClickListener listener) : base(itemView)
        {
            // Each view is found once, when the holder is created. An id that is missing from the
            // inflated layout leaves its field null.
            historicalTransactionId = itemView.FindViewById<TextView>(Resource.Id.historicalTransactionId);
            historicalTransactionDate = itemView.FindViewById<TextView>(Resource.Id.historicalTransactionDate);
            historicalTransactionAmount = itemView.FindViewById<CurrencyTextView>(Resource.Id.historicalTransactionAmount);
            viewHistoricalTransactionBtn = itemView.FindViewById<Button>(Resource.Id.viewHistoricalTransactionBtn);
        }
    }
}
