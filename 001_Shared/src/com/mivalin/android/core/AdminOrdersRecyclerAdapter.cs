/*
 * Shows the admin dashboard's filtered orders as rows and opens an order when its row is tapped.
 * The constructor binds ItemsSource to the dashboard view model's FilteredOrders, and every
 * assignment redraws the list. Rows are built from the orderdetails layout. A tap's position is
 * looked up in ItemsSource, and the order found there is handed to the view model's
 * navigateToAdminOrderView.
 */
using System;
using System.Collections.ObjectModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Com.Bumptech.Glide;
using Shared;
using static Android.Views.View;

namespace com.mivalin.android.core
{
    public class AdminOrdersRecyclerAdapter : RecyclerView.Adapter
    {

        WeakReference<Context> _weakContext;

        /// <summary>
        /// Sets the items source for the adapter
        /// </summary>
        /// <value>Items source.</value>
        public ObservableCollection<OrderSearchResult> ItemsSource
        {
            get { return _itemsSource; }
            // Every assignment, including the one the binding makes, calls NotifyDataSetChanged,
            // so all rows are bound again.
            set
            {
                _itemsSource = value;
                NotifyDataSetChanged();
            }
        }


        private IClickListener clickListener;
        private ObservableCollection<OrderSearchResult> _itemsSource;

        public AdminOrdersRecyclerAdapter(Context context)
        {
            _weakContext = new WeakReference<Context>(context);
            // One listener is shared by all rows; the position it receives is an index into the
            // current ItemsSource.
            clickListener = new ClickListener(new Action<Android.Views.View, int>((view, position) =>
            {
                Context ctx; _weakContext.TryGetTarget(out ctx);

                var order = this.ItemsSource[position];
                // Precondition: the context is an AdminDashboardView, which the constructor's
                // binding below also relies on.
                var activity = context as com.mivalin.android.core.admin.AdminDashboardView;
                activity.ViewModel.navigateToAdminOrderView(order);
            }));

            (context as com.mivalin.android.core.admin.AdminDashboardView).CreateBinding(this).For(source => source.ItemsSource).To((AdminDashboardViewModel vm) => vm.FilteredOrders).Apply();
        }

        /// <summary>
        /// The count is read straight from ItemsSource, so the binding must have set it before the
        /// list asks for the count.
        /// </summary>
        public override int ItemCount => ItemsSource.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var order = ItemsSource[position];
            var vh = holder as AdminOrderRowViewHolder;
            vh.orderIdTv.Text = order.id+"";
            vh.totalItems.Text = order.totalItems+"";
            vh.validationReason.Text =  order.validationReason;
            // The weight gap is rounded to two decimals before the parentheses are added; for
            // example, 1.2345 becomes 1.23.
            vh.gapTextInfo.Text = "(" + Math.Round( order.weightGap, 2) + ")";
            
            vh.orderAmount.money = order.totalPrice;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemLayout = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.orderdetails, parent, false);
            return new AdminOrderRowViewHolder(itemLayout, clickListener);
        }
    }
}
