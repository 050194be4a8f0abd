/*
 * Intermediate row holders between BaseRowTemplate and the concrete row types. SmallRowTemplate
 * adds a quantity label and a small image. LargeRowTemplate adds an image, two price views, a unit
 * price and a second quantity view. TagsRowTemplate builds on the large row with promotion text,
 * deposit views, a tags container and flags recording which tags were added. Each constructor runs
 * the base lookups first and then its own.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace com.mivalin.android.core {
    public class SmallRowTemplate : BaseRowTemplate {

        public TextView tvQuantity { get; private set; }
        public ImageView mivtzaSml { get; private set; }
        
        public SmallRowTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener) {
            mivtzaSml = itemView.FindViewById<ImageView>(Resource.Id.mivtzaSml);
            tvQuantity = itemView.FindViewById<TextView>(Resource.Id.tvQuantity);
        }

        /// <summary>
        /// Only forwards to BaseRowTemplate; the overrides further down keep the same behaviour.
        /// </summary>
        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }

    public class LargeRowTemplate : BaseRowTemplate {

        public ImageView imageView1 { get; private set; }
        public CurrencyTextView tvItemPrice { get; private set; }
        public TextView tvPricePerUnit { get; private set; }
        public CurrencyTextView tvItemPrice2 { get; private set; }
        /// <summary>
        /// Kept as a plain View, so any view type can sit under this id.
        /// </summary>
        public View tvQuantity2 { get; private set; }

        public LargeRowTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener) {
            imageView1 = itemView.FindViewById<ImageView>(Resource.Id.imageView1);
            tvItemPrice = itemView.FindViewById<CurrencyTextView>(Resource.Id.tvItemPrice);
            tvPricePerUnit = itemView.FindViewById<TextView>(Resource.Id.tvPricePerUnit);
            tvItemPrice2 = itemView.FindViewById<CurrencyTextView>(Resource.Id.tvItemPrice2);
            tvQuantity2 = itemView.FindViewById<View>(Resource.Id.tvQuantity2);
        }

        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }

    public class TagsRowTemplate : LargeRowTemplate {

        public TextView promoTextTv { get; private set; }
        public TextView depositText { get; private set; }
        public CurrencyTextView depositAmount { get; private set; }
        /// <summary>
        /// tagsLayout holds the tag views. The DidAdd flags are set from outside and nothing here
        /// clears them, so they stay with the holder when RecyclerView reuses it for another item.
        /// </summary>
        public LinearLayout tagsLayout { get; private set; }

        // tags
        public bool DidAddDepositTag { get; set; }
        public bool DidAddPromotionTag { get; set; }
        public bool DidAddSecurityTag { get; set; }
        public bool DidAddAgeRestrictionTag { get; set; }

        public TagsRowTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener) {
            promoTextTv = itemView.FindViewById<TextView>(Resource.Id.promoTextTv);
            depositText = itemView.FindViewById<TextView>(Resource.Id.depositText);
            depositAmount = itemView.FindViewById<CurrencyTextView>(Resource.Id.depositAmount);
            tagsLayout = itemView.FindViewById<LinearLayout>(Resource.Id.tagsLayout);
        }

        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }

}
