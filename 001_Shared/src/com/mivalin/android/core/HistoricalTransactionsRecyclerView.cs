/*
 * A vertical list that, when inflated from a layout, creates a
 * HistoricalTransactionsRecyclerAdapter from its context and attaches it with a linear layout
 * manager. The adapter binds itself through that context, so the context must already be a
 * HistoricalTransactionsView when this constructor runs.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.App;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Com.Bumptech.Glide;
using Shared;
using static Android.Support.V4.Widget.SlidingPaneLayout;

namespace com.mivalin.android.core
{
    public class HistoricalTransactionsRecyclerView : RecyclerView
    {
        Context mContext;

        public HistoricalTransactionsRecyclerAdapter mAdapter { get; private set; }

        public HistoricalTransactionsRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            mContext = context;
            // The adapter is created and bound before it is attached, so it already has its data
            // source when the list first asks it for items.
            mAdapter = new HistoricalTransactionsRecyclerAdapter(context);
            LinearLayoutManager layoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, false);
            SetLayoutManager(layoutManager);
            this.SetAdapter(mAdapter);
        }       
    }
}
