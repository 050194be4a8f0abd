/*
 * A vertical list that, when inflated from a layout, creates its own AdminOrdersRecyclerAdapter
 * from the hosting context and attaches it with a vertical linear layout manager. The adapter then
 * binds itself to the dashboard's data.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.App;
using Com.Bumptech.Glide;
using static Android.Support.V4.Widget.SlidingPaneLayout;

namespace com.mivalin.android.core
{
    public class AdminOrdersRecyclerView : RecyclerView
    {

        public AdminOrdersRecyclerAdapter mAdapter { get; private set; }
        Context mContext;

        public AdminOrdersRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            mContext = context;
            mAdapter = new AdminOrdersRecyclerAdapter(context);
            LinearLayoutManager layoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, false);
            SetLayoutManager(layoutManager);
            this.SetAdapter(mAdapter);
        }
    }
}
