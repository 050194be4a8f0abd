/*
 * Concrete row holders for the different item layouts. Each extends a shared base and looks up the
 * extra views its layout adds, such as add and delete buttons, an arrow, a weight unit, separators
 * or an indicator. Base constructors run first, so all shared views are found before the extra
 * ones. Each ClickedOnRow override only calls the base, so a tap reaches the listener exactly as
 * in BaseRowTemplate. If an id is absent from the layout, the property found by that lookup is
 * null.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace com.mivalin.android.core {
    /// <summary>
    /// Adds no views or behaviour to SmallRowTemplate.
    /// </summary>
    public class RegularRowTemplate : SmallRowTemplate {
        public RegularRowTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener){}
        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }

    /// <summary>
    /// Small row that also holds the weight unit label.
    /// </summary>
    public class WeightedRowTemplate : SmallRowTemplate {
        public TextView WeightUnit { get; private set; }

        public WeightedRowTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener) {
            WeightUnit = itemView.FindViewById<TextView>(Resource.Id.WeightUnit);
        }
        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }

    /// <summary>
    /// Large row that adds add and delete buttons and an arrow to LargeRowTemplate's image, price
    /// and quantity views.
    /// </summary>
    public class LargeRegularRowTemplate : LargeRowTemplate {
        
        public ImageButton ibDeleteButton { get; private set; }
        public ImageButton ibAddButton { get; private set; }
        public ImageView arrow { get; private set; }

        public LargeRegularRowTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener) {
            ibDeleteButton = itemView.FindViewById<ImageButton>(Resource.Id.ibDeleteButton);
            ibAddButton = itemView.FindViewById<ImageButton>(Resource.Id.ibAddButton);
            arrow = itemView.FindViewById<ImageView>(Resource.Id.arrow);
        }
        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }

    /// <summary>
    /// Large row with a weight unit label and without the buttons.
    /// </summary>
    public class LargeWeightedRowTemplate : LargeRowTemplate {
        public TextView WeightUnit { get; private set; }
        public LargeWeightedRowTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener) {
            WeightUnit = itemView.FindViewById<TextView>(Resource.Id.WeightUnit);
        }
        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }

    /// <summary>
    /// Has the same extra views as LargeRegularRowTemplate plus an indicator. It builds on
    /// TagsRowTemplate, so it also carries the promotion, deposit and tag views and the tag flags.
    /// </summary>
    public class LargeRegularRowWithTagsTemplate : TagsRowTemplate {

        public ImageButton ibDeleteButton { get; private set; }
        public ImageButton ibAddButton { get; private set; }
        public ImageView arrow { get; private set; }
        public TextView indicator { get; private set; }

        public LargeRegularRowWithTagsTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener) {
            ibDeleteButton = itemView.FindViewById<ImageButton>(Resource.Id.ibDeleteButton);
            ibAddButton = itemView.FindViewById<ImageButton>(Resource.Id.ibAddButton);
            arrow = itemView.FindViewById<ImageView>(Resource.Id.arrow);
            indicator = itemView.FindViewById<TextView>(Resource.Id.indicator);
        }
        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }

    /// <summary>
    /// Weighted variant: a weight unit, two separator labels and an indicator on top of
    /// TagsRowTemplate.
    /// </summary>
    public class LargeWeightedRowWithTagsTemplate : TagsRowTemplate {
        public TextView WeightUnit { get; private set; }
        public TextView seperatorLeft { get; private set; }
        public TextView seperatorRight { get; private set; }
        public TextView indicator { get; private set; }

        public LargeWeightedRowWithTagsTemplate(View itemView, IClickListener clickListener) : base(itemView, clickListener) {
            WeightUnit = itemView.FindViewById<TextView>(Resource.Id.WeightUnit);
            seperatorLeft = itemView.FindViewById<TextView>(Resource.Id.seperatorLeft);
            seperatorRight = itemView.FindViewById<TextView>(Resource.Id.seperatorRight);
            indicator = itemView.FindViewById<TextView>(Resource.Id.indicator);
        }
        protected override void ClickedOnRow(View v) {
            base.ClickedOnRow(v);
        }
    }
}
