/*
 * A vertical list that, when inflated from a layout, creates a GuessedItemsRecyclerAdapter from
 * its context and attaches it with a linear layout manager. The adapter binds its own data, so the
 * hosting context must be an EwpsAndGuessView.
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
    public class GuessedItemsRecyclerView : RecyclerView
    {

        public GuessedItemsRecyclerAdapter mAdapter { get; private set; }

        public GuessedItemsRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            mAdapter = new GuessedItemsRecyclerAdapter(context);
            LinearLayoutManager layoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, false);
            SetLayoutManager(layoutManager);
            this.SetAdapter(mAdapter);
        }
    }
}
