/*
 * Lists past orders with their id, checkout time and amount, each with a button that opens the
 * invoice for that order. The constructor binds ItemsSource to the view model's HistoricalOrders,
 * and every assignment redraws the list. The view button dispatches an InvoiceViewModel request
 * with the order id passed as the orderId parameter.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Com.Bumptech.Glide;
using Shared;
using static Android.Views.View;

namespace com.mivalin.android.core
{
    public class HistoricalTransactionsRecyclerAdapter : RecyclerView.Adapter
    {
        Context mContext;
     
        /// <summary>
        /// Casts the context on every access and gives null when the context is not a
        /// HistoricalTransactionsView.
        /// </summary>
        HistoricalTransactionsView historyView { get { return (mContext as HistoricalTransactionsView); } }

        /// <summary>
        /// Sets the items source for the adapter
        /// </summary>
        /// <value>Items source.</value>
        public List<SmartOrder> ItemsSource
        {
            get { return _itemsSource; }
            set 
            {
                _itemsSource = value;
                NotifyDataSetChanged();
            }
        }


        private IClickListener clickListener;
        private List<SmartOrder> _itemsSource;

        public HistoricalTransactionsRecyclerAdapter(Context context)
        {
            mContext = context;
            // Rows receive this listener, and it ignores clicks; only the view button acts.
            clickListener = new ClickListener(new Action<Android.Views.View, int>((view, position) =>
            {
                return;
            }));

            // Binds the list to HistoricalOrders, which the view model starts with an empty list.
            historyView.CreateBinding(this).For(source => source.ItemsSource).To((HistoricalTransactionsViewModel vm) => vm.HistoricalOrders).Apply();
        }

        /// <summary>
        /// The count is read directly from ItemsSource, so the binding must have set it before the
        /// list asks for the count.
        /// </summary>
        public override int ItemCount =>  ItemsSource.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var order = ItemsSource [position];
            var vh = holder as HistoricalTransactionViewHolder;
            vh.historicalTransactionId.Text = order.id + "";
            vh.historicalTransactionDate.Text = order.checkoutTimeStr;
            vh.historicalTransactionAmount.money = order.totalPrice;

			// The order id is stored under the button's own resource id as key; the click handler
			// below uses the captured order instead.
			vh.viewHistoricalTransactionBtn.SetTag(Resource.Id.viewHistoricalTransactionBtn, order.id);

            // Each bind replaces the listener, so a recycled button opens the order it currently
            // shows.
            vh.viewHistoricalTransactionBtn.SetOnClickListener(new ButtonOnClickListener(() =>
            {
                // Request parameters are strings; for example, order id 42 becomes "42".
                var orderId = "" + order.id;

                var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
                var request = MvxViewModelRequest<InvoiceViewModel>.GetDefaultRequest();
                request.ParameterValues = new Dictionary<string, string>();
                request.ParameterValues.Add("orderId", orderId);
                // Asks the MvvmCross view dispatcher to show the InvoiceViewModel with the orderId
                // parameter.
                viewDispatcher.ShowViewModel(request);
            }));
            
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemLayout = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.historical_transaction_details, parent, false);
            return new HistoricalTransactionViewHolder(itemLayout, clickListener);
        }
    }
}
