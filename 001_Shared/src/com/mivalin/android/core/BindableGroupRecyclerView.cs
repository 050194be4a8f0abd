/*
 * Shows the basket's lines in a vertical list whose adapter follows an ObservableCollection of
 * ScannedItem and redraws every row on any change to it. Each row's layout is chosen from the
 * line: the tags layout for a deposit or a promotion, otherwise the weighted or the regular
 * layout. The add button publishes an AddItemMessage through the messenger, so whichever view
 * model subscribes to it does the adding. The delete button calls the hosting screen's
 * MainViewModel directly, and the quantity button hands a quantity list to MainActivity to show.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Plugins.Messenger;
using Com.Bumptech.Glide;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The basket's list: a vertical list whose adapter shows the bound ScannedItems, one row a
    /// line.
    /// </summary>
    public class BindableGroupRecyclerView : RecyclerView
    {
        public BindableGroupRecyclerAdapter mAdapter { get; private set; }

        public BindableGroupRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The view builds its own adapter; callers feed it through mAdapter.ItemsSource and
            // never set an adapter themselves.
            mAdapter = new BindableGroupRecyclerAdapter(context);
            SetLayoutManager(new LinearLayoutManager(context, LinearLayoutManager.Vertical, false));
            SetAdapter(mAdapter);
        }

        /// <summary>
        /// Binds the rows from first to last again; (-1, -1) binds every row.
        /// </summary>
        public void CustomNotifyItemChanged(int first, int last)
        {
            // Any negative first redraws the whole list. Otherwise the count is last - first + 1,
            // so (2, 4) rebinds rows 2, 3 and 4, and (3, 3) rebinds only row 3.
            if (first < 0)
            {
                mAdapter.NotifyDataSetChanged();
            }
            else
            {
                mAdapter.NotifyItemRangeChanged(first, last - first + 1);
            }
        }
    }

    /// <summary>
    /// Makes a row for each line: name, unit and line price, quantity, and the tags row for a
    /// promotion or a deposit. The quantity opens the scan screen's quantity popup, the add button
    /// adds one more, the delete button takes off one (the line leaves at zero).
    /// </summary>
    public class BindableGroupRecyclerAdapter : RecyclerView.Adapter
    {
        private readonly Context context;
        private ObservableCollection<ScannedItem> items;
        private List<int> quantities;

        public BindableGroupRecyclerAdapter(Context context)
        {
            this.context = context;
        }

        public ObservableCollection<ScannedItem> ItemsSource
        {
            get { return items; }
            set
            {
                // Unhooks the old collection before taking the new one, so a replaced collection
                // no longer triggers redraws here. A null source is allowed and gives ItemCount 0.
                if (items != null)
                {
                    items.CollectionChanged -= OnCollectionChanged;
                }
                items = value;
                if (items != null)
                {
                    items.CollectionChanged += OnCollectionChanged;
                }
                NotifyDataSetChanged();
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every kind of change (add, remove, replace) redraws all rows, not only the ones that
            // changed.
            NotifyDataSetChanged();
        }

        public override int ItemCount
        {
            get { return items == null ? 0 : items.Count; }
        }

        public override int GetItemViewType(int position)
        {
            var item = items[position];
            // The tags layout takes precedence over weight, so a weighted line that has a deposit
            // gets the tags row.
            if (item.hasDeposit || (item.promotions != null && item.promotions.Count > 0))
            {
                return (int)RowTypes.LARGE_REGULAR_ITEM_WITH_TAGS;
            }
            return (int)(item.isWeightedItem ? RowTypes.LARGE_ROW_WEIGHTED_ITEM : RowTypes.LARGE_ROW_REGULAR_ITEM);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch ((RowTypes)viewType)
            {
                case RowTypes.LARGE_REGULAR_ITEM_WITH_TAGS:
                    return new LargeRegularRowWithTagsTemplate(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.items_list_view_regular_item_with_tags, parent, false), null);
                case RowTypes.LARGE_ROW_WEIGHTED_ITEM:
                    return new LargeWeightedRowTemplate(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.items_list_view_weight_item, parent, false), null);
                default:
                    return new LargeRegularRowTemplate(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.items_list_view_regular_item, parent, false), null);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var row = (LargeRowTemplate)holder;
            var item = items[position];
            row.tvItemName.Text = item.item.shortName;
            row.tvItemPrice.Text = item.unitPrice.ToString();
            row.tvItemPrice2.Text = item.price.ToString();
            var quantityButton = (Button)row.tvQuantity2;
            // A weighted line shows its weight on the button instead of its count.
            quantityButton.Text = item.isWeightedItem ? item.weight.ToString() : item.quantity.ToString();
            // Holders are recycled, so the listener is replaced at each bind and captures the item
            // now at this position.
            quantityButton.SetOnClickListener(new ButtonOnClickListener(() => ShowQuantities(quantityButton, item)));
            row.vscTv.Visibility = ViewStates.Invisible;
            // Glide loads the image asynchronously and shows the same placeholder while loading
            // and on failure.
            Glide.With(Application.Context).Load(item.item.imageUrl).Placeholder(Resource.Drawable.image_missing2).Error(Resource.Drawable.image_missing2).Into(row.ivItemImage2);

            // Only tags rows have promotion and deposit fields. Only the first promotion's
            // description is shown, and an empty text clears a recycled row.
            var tags = row as TagsRowTemplate;
            if (tags != null)
            {
                bool promoted = item.promotions != null && item.promotions.Count > 0;
                tags.promoTextTv.Text = promoted ? item.promotions[0].description : "";
                tags.depositText.Visibility = item.hasDeposit ? ViewStates.Visible : ViewStates.Invisible;
                // The amount is shown or hidden together with the deposit label. Its text is set
                // only when a deposit object exists.
                tags.depositAmount.Visibility = tags.depositText.Visibility;
                if (item.deposit != null)
                {
                    tags.depositAmount.Text = item.deposit.price.ToString();
                }
            }

            var add = row.ItemView.FindViewById<ImageButton>(Resource.Id.ibAddButton);
            var delete = row.ItemView.FindViewById<ImageButton>(Resource.Id.ibDeleteButton);
            add.SetOnClickListener(new ButtonOnClickListener(() => Mvx.Resolve<IMvxMessenger>().Publish(new AddItemMessage(add, item))));
            // The delete button takes off one of the line's barcode through the hosting activity's
            // MainViewModel.
            delete.SetOnClickListener(new ButtonOnClickListener(() => ((MainViewModel)((MvxActivity)context).ViewModel).DeleteItem(item.scannedBarcode, 1)));
        }

        /// <summary>
        /// The quantities 1 to the localized limit (at most 100) in the scan screen's popup.
        /// </summary>
        private void ShowQuantities(View button, ScannedItem item)
        {
            // Outside MainActivity a tap on the quantity does nothing.
            var main = context as MainActivity;
            if (main == null)
            {
                return;
            }
            // The quantity list is built on the first tap and reused for every later tap.
            if (quantities == null)
            {
                quantities = new BagsListAdapter(context, items).LimitSpinnerQuantity();
            }
            main.addListToMainView(new ArrayAdapter<int>(context, Resource.Layout.spinner_text_view, quantities), button, item);
        }
    }
}
