// Stand-in of Android.Widget's lists: AdapterView, ListView, Spinner, BaseAdapter, ArrayAdapter. A list
// builds its rows from its adapter whenever the adapter is set or its data changes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>A source of rows for a list.</summary>
	public interface IListAdapter : Android.Runtime.IJavaObject
	{
		int Count { get; }
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}

	/// <summary>A list adapter that tells its lists when its data changes.</summary>
	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		/// <summary>Raised by NotifyDataSetChanged.</summary>
		public event EventHandler DataSetChanged;

		public abstract int Count { get; }

		public abstract Java.Lang.Object GetItem(int position);

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual void NotifyDataSetChanged()
		{
			if (DataSetChanged != null)
			{
				DataSetChanged(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>A base adapter with typed items.</summary>
	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }

		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}
	}

	/// <summary>An adapter over a list of objects, each shown as its text in a row layout.</summary>
	public class ArrayAdapter : BaseAdapter
	{
		private readonly Context context;
		private readonly int resource;
		private readonly int textViewResourceId;
		protected readonly List<object> objects;

		public ArrayAdapter(Context context, int resource, int textViewResourceId, System.Collections.IEnumerable objects)
		{
			this.context = context;
			this.resource = resource;
			this.textViewResourceId = textViewResourceId;
			this.objects = objects == null ? new List<object>() : objects.Cast<object>().ToList();
		}

		public override int Count
		{
			get { return objects.Count; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			object o = objects[position];
			return o as Java.Lang.Object ?? (o == null ? null : new Java.Lang.String(o.ToString()));
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public void SetDropDownViewResource(int resource)
		{
		}

		public void AddAll(System.Collections.ICollection items)
		{
			objects.AddRange(items.Cast<object>());
			NotifyDataSetChanged();
		}

		/// <summary>The row: the resource layout with the item's text in its text view.</summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView;
			if (row == null)
			{
				row = Android.Content.Res.ResourceTable.NameOf("layout", resource) == null
					? new TextView(context)
					: LayoutInflater.From(context).Inflate(resource, parent, false);
			}
			var text = textViewResourceId == 0 ? row as TextView : row.FindViewById<TextView>(textViewResourceId);
			if (text != null)
			{
				object o = objects[position];
				text.Text = o == null ? "" : o.ToString();
			}
			return row;
		}
	}

	/// <summary>An array adapter over items of type T.</summary>
	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter(Context context, int resource) : base(context, resource, 0, new List<T>())
		{
		}

		public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, 0, objects)
		{
		}
	}

	/// <summary>A view whose children are the rows of an adapter.</summary>
	public abstract class AdapterView : ViewGroup
	{
		/// <summary>Called when a row is tapped.</summary>
		public interface IOnItemClickListener : Android.Runtime.IJavaObject
		{
			void OnItemClick(AdapterView parent, View view, int position, long id);
		}

		/// <summary>A tapped row.</summary>
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
			{
				Position = position;
			}

			public int Position { get; private set; }
		}

		protected AdapterView(Context context) : base(context)
		{
		}

		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public IOnItemClickListener OnItemClickListener { get; set; }

		/// <summary>The adapter behind the rows.</summary>
		public abstract IListAdapter RawAdapter { get; }

		public int Count
		{
			get { return RawAdapter == null ? 0 : RawAdapter.Count; }
		}

		/// <summary>Runs the item-click handlers for a row; true when there was one.</summary>
		public bool PerformItemClick(View view, int position, long id)
		{
			bool any = false;
			if (ItemClick != null)
			{
				ItemClick(this, new ItemClickEventArgs(this, view, position, id));
				any = true;
			}
			if (OnItemClickListener != null)
			{
				OnItemClickListener.OnItemClick(this, view, position, id);
				any = true;
			}
			return any;
		}

		/// <summary>Builds the rows again from the adapter, handing each old row back as convertView.</summary>
		public void RefreshRows()
		{
			var old = new List<View>();
			for (int i = 0; i < ChildCount; i++)
			{
				old.Add(GetChildAt(i));
			}
			RemoveAllViews();
			var adapter = RawAdapter;
			if (adapter == null)
			{
				return;
			}
			for (int i = 0; i < adapter.Count; i++)
			{
				var row = adapter.GetView(i, i < old.Count ? old[i] : null, this);
				if (row != null)
				{
					if (row.Parent is ViewGroup)
					{
						((ViewGroup)row.Parent).RemoveView(row);
					}
					AddView(row);
				}
			}
		}
	}

	/// <summary>An adapter view with a typed adapter.</summary>
	public abstract class AdapterView<T> : AdapterView where T : class, IListAdapter
	{
		private T adapter;

		protected AdapterView(Context context) : base(context)
		{
		}

		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public virtual T Adapter
		{
			get { return adapter; }
			set
			{
				if (adapter is BaseAdapter)
				{
					((BaseAdapter)(object)adapter).DataSetChanged -= OnDataSetChanged;
				}
				adapter = value;
				if (adapter is BaseAdapter)
				{
					((BaseAdapter)(object)adapter).DataSetChanged += OnDataSetChanged;
				}
				RefreshRows();
			}
		}

		public override IListAdapter RawAdapter
		{
			get { return adapter; }
		}

		private void OnDataSetChanged(object sender, EventArgs e)
		{
			RefreshRows();
		}
	}

	/// <summary>A vertical list of rows.</summary>
	public class ListView : AdapterView<IListAdapter>
	{
		public ListView(Context context) : base(context)
		{
		}

		public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public void SetSelectionFromTop(int position, int y)
		{
		}
	}

	/// <summary>How a spinner shows its choices.</summary>
	public enum SpinnerMode
	{
	}

	/// <summary>The rows of its adapter.</summary>
	public class Spinner : AdapterView<IListAdapter>
	{
		public Spinner(Context context) : base(context)
		{
		}

		public Spinner(Context context, SpinnerMode mode) : base(context)
		{
		}

		public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public Spinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs)
		{
		}

		public Spinner(Context context, IAttributeSet attrs, int defStyleAttr, SpinnerMode mode) : base(context, attrs)
		{
		}

		public void SetSelection(int position)
		{
		}
	}
}
