/*
 * Holds the image, quantity text, add button and name of one guessed-item row, found once when the
 * row is created. OnClick, when called, forwards the view and the row's current adapter position
 * to the listener given at construction, and does nothing when that listener is null.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using static Android.Views.View;

namespace com.mivalin.android.core
{
    internal class GuessedItemViewHolder : RecyclerView.ViewHolder, View.IOnClickListener
    {
        protected IClickListener clickListener;

        internal ImageView ivItemImage2;
        internal TextView tvItemQuantity;
        internal ImageView ibAddButton;
        internal TextView tvItemName;

        public GuessedItemViewHolder(View itemView, IClickListener listener) : base(itemView)
        {
            ivItemImage2 = itemView.FindViewById<ImageView>(Resource.Id.ivItemImage2);
            tvItemQuantity = itemView.FindViewById<TextView>(Resource.Id.tvItemQuantity);
            ibAddButton = itemView.FindViewById<ImageView>(Resource.Id.ibAddButton);
            tvItemName = itemView.FindViewById<TextView>(Resource.Id.tvItemName);

            // The adapter passes the same listener to every row it creates.
            this.clickListener = listener;
        }

        public void OnClick(View v)
        {
            if (this.clickListener != null)
                this.clickListener.OnClick(v, this.AdapterPosition);
        }
    }
}
