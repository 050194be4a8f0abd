/*
 * Shows the scanned items of the payment screen as rows and picks a plain row or a tagged row for
 * each item. GetItemViewType picks the row kind, and OnCreateViewHolder inflates the matching
 * layout. OnBindViewHolder fills in the name, prices, quantity and image, and wires the quantity,
 * add and delete buttons. Those buttons call back into the PosPaymentView held weakly as the
 * context, and each button's Tag carries its row position. The quantity picker lists spinnerList,
 * which stays empty until LimitSpinnerQuantity is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Plugins.Messenger;
using com.mivalin.android.core.fields;
using Shared;
using Com.Bumptech.Glide;
using Java.Lang;
using Android.Support.V7.Widget;
using Java.Lang.Reflect;
using Android.Graphics;

namespace com.mivalin.android.core
{
    public class BagsListAdapter : RecyclerView.Adapter  
    {
        /// <summary>
        /// A weak reference does not keep the context alive; each button handler resolves it at tap
        /// time.
        /// </summary>
        WeakReference<Context> _weakContext;
        LayoutInflater inflater;
        /// <summary>
        /// Backs the quantity picker's ArrayAdapter; within this class only LimitSpinnerQuantity
        /// adds to it.
        /// </summary>
        private List<int> spinnerList = new List<int>();
        public BagsListAdapter(Context context, ObservableCollection<ScannedItem> dataSource) 
        {
            _weakContext = new WeakReference<Context>(context);
            // The adapter keeps the caller's collection itself, and ItemCount and every bind read
            // it directly.
            _bags = dataSource;
            inflater = LayoutInflater.From(context);
            messenger = Mvx.Resolve<IMvxMessenger>();
        }

        ObservableCollection<ScannedItem> _bags;
        IMvxMessenger messenger;

        /// <summary>
        /// Fills the quantity choices 1..N, where N is the localized limit capped at 100; a limit
        /// of 250 gives 1..100 and a limit of 0 or less gives an empty list. Each call appends
        /// again, so calling it twice duplicates the choices. Returns the choices.
        /// </summary>
        public List<int> LimitSpinnerQuantity()
        {
            // Int32.Parse throws when the localized value is not a whole number.
            var limitOfSpinner = Int32.Parse(LanguageUtils.LocalizedString("limitedSpinnerQuantity"));
            var spinnerCount = limitOfSpinner < 100 ? limitOfSpinner : 100;
            for (int i = 1; i <= spinnerCount; i++)
            {
                spinnerList.Add(i);
            }
            return spinnerList;
        }

        public override int ItemCount
        {
            get
            {
                return _bags.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as LargeRowTemplate;
            var item = _bags[position];

            // This check and the regular-row check below are independent, so a holder that matches
            // both gets both treatments.
            if (viewHolder is LargeRegularRowWithTagsTemplate)
            {
                var vh = viewHolder as LargeRegularRowWithTagsTemplate;

                // Rows are recycled, so the tags, promo text and deposit views are reset before
                // this item's data is applied; otherwise a previous item's tag or text could
                // remain.
                vh.tagsLayout.RemoveAllViews();
                vh.promoTextTv.Text = "";
                vh.depositText.Visibility = ViewStates.Invisible;
                vh.depositAmount.Visibility = ViewStates.Invisible;

                if (item.promotions != null && item.promotions.Count > 0)
                {
                    // A single tag view is added however many promotions there are, and only the
                    // first promotion's description is shown.
                    vh.tagsLayout.AddView(new PromotionTagTextView());

                    vh.promoTextTv.Text = item.promotions[0].description;
                }
            }

            if (viewHolder is LargeRegularRowTemplate)
            {
                var regularHolder = viewHolder as LargeRegularRowTemplate;
                regularHolder.tvItemName.Text = item.item.shortName;

                // A period separator keeps a price such as 2.5 from showing as 2,5 under cultures
                // that use a comma.
                NumberFormatInfo nfiUS = new NumberFormatInfo();
                nfiUS.NumberDecimalSeparator = ".";

                var unitPriceWithCorrectDecimalSeparator = item.unitPrice.ToString(nfiUS);

                double rewardSum = 0;
                if (item.rewards != null)
                {
                    // The rewards lower the line price shown; for example, a price of 10 with
                    // rewards of 1.5 and 0.5 shows 8.
                    rewardSum = item.rewards.Sum(r => r.reductionPrice);
                }

                var newPrice = (item.price - rewardSum).ToString(nfiUS);

                var activity = (MvxActivity)Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity;

                regularHolder.tvItemPrice.Text = item.unitPrice.ToString(nfiUS); // a binding to a value's text binds a path of that name
                regularHolder.tvItemPrice2.Text = (item.price - rewardSum).ToString(nfiUS);

                var spinnerButton = regularHolder.tvQuantity2 as Android.Widget.Button;

                spinnerButton.Text = $"{item.quantity}";
                // The Tag stores the position at bind time, and the click handler parses it back
                // to find the item; the add and delete buttons are tagged the same way.
                spinnerButton.Tag = position;
                spinnerButton.SetOnClickListener(new ButtonOnClickListener(() =>
                {
                    // The context is expected to be a PosPaymentView, which receives the list
                    // adapter over spinnerList, the button and the item so it can show the
                    // choices.
                    Context context; _weakContext.TryGetTarget(out context); var posPaymentContext = context as PosPaymentView;

                    var listView = new ListView(context);
                    var adapter = new ArrayAdapter<int>(context, Resource.Layout.spinner_text_view, spinnerList);

                    listView.Adapter = adapter;

                    var scannedItem = _bags[int.Parse(spinnerButton.Tag.ToString())];
                    posPaymentContext.addListToMainView(adapter, spinnerButton, scannedItem);
                }));

                regularHolder.ibAddButton.Tag = position;
                regularHolder.ibAddButton.SetOnClickListener(new ButtonOnClickListener(() =>
                {
                    Context context; _weakContext.TryGetTarget(out context); var posPaymentContext = context as PosPaymentView;

                    // Only the button is passed; its Tag carries the row position set above.
                    posPaymentContext.AddItem(regularHolder.ibAddButton);
                }));
                regularHolder.ibDeleteButton.Tag = position;
                regularHolder.ibDeleteButton.SetOnClickListener(new ButtonOnClickListener(() =>
                {
                    Context context; _weakContext.TryGetTarget(out context); var posPaymentContext = context as PosPaymentView;

                    posPaymentContext.DeleteItem(regularHolder.ibDeleteButton);
                }));

                var drawableId =  Resource.Drawable.image_missing2;


                // Glide loads with the application context and shows image_missing2 both while
                // loading and when the load fails.
                Glide.With(Application.Context)
                .Load(item.item.imageUrl)
                .Placeholder(drawableId)
                .Error(drawableId)
                .Into(regularHolder.ivItemImage2);

                regularHolder.vscTv.Visibility = ViewStates.Invisible;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is the value GetItemViewType returned; any other value makes this method
            // return null.
            switch ((RowTypes)viewType)
            {
                case RowTypes.LARGE_ROW_REGULAR_ITEM:
                    View regularRow = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.items_list_view_regular_item, parent, false);

                    // A null listener is passed; the button handlers are set in OnBindViewHolder
                    // instead.
                    return new LargeRegularRowTemplate(regularRow, null);

                case RowTypes.LARGE_REGULAR_ITEM_WITH_TAGS:

                    View taggedRow = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.items_list_view_regular_item_with_tags, parent, false);

                    return new LargeRegularRowWithTagsTemplate(taggedRow, null);
            }
            return null;
        }

        public override int GetItemViewType(int position)
        {
            var item = _bags[position];

            var isWeighted = item.weight > 0 || item.isWeightedItem;

            // Any one of these selects the tagged layout: a deposit, a non-empty promotion list,
            // the tagged flag or an age restriction. For example, an item with only hasDeposit set
            // gets the tagged row.
            if (item.hasDeposit || ((item.promotions != null && item.promotions.Count > 0) || (item.tagged || item.ageRestriction)))
            {
                return (int)RowTypes.LARGE_REGULAR_ITEM_WITH_TAGS;
            }
            else
            {
                return (int)RowTypes.LARGE_ROW_REGULAR_ITEM;
            }
        }
    }
}
