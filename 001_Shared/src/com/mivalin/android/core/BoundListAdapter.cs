/*
 * Fills a ListView from a plain list, leaving the per-row work to the bind action that the caller
 * passes in. Assigning Items redraws the list.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Rows of a list view from a bound list: each item fills a row of the layout; a new list
    /// redraws the rows.
    /// </summary>
    public class BoundListAdapter<T> : BaseAdapter
    {
        private readonly Context context;
        private readonly int layout;
        private readonly Action<View, T> bind;
        private IList<T> items = new List<T>();

        public BoundListAdapter(Context context, int layout, Action<View, T> bind)
        {
            this.context = context;
            this.layout = layout;
            this.bind = bind;
        }

        public IList<T> Items
        {
            get { return items; }
            set
            {
                // A null list becomes an empty one, so Count and GetView never see null.
                items = value ?? new List<T>();
                NotifyDataSetChanged();
            }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row comes back with the previous item's values, so bind must set every
            // field it uses.
            var row = convertView ?? LayoutInflater.From(context).Inflate(layout, parent, false);
            bind(row, items[position]);
            return row;
        }
    }
}
