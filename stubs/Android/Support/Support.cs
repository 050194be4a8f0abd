// Stand-in of the Android support libraries: RecyclerView and LinearLayoutManager (v7), DrawerLayout,
// SlidingPaneLayout, ContextCompat, ActivityCompat and GravityCompat (v4), VectorDrawableCompat.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
	/// <summary>A list whose rows are view holders made and bound by its adapter.</summary>
	public class RecyclerView : ViewGroup
	{
		/// <summary>A row's view and its position.</summary>
		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder(View itemView)
			{
				ItemView = itemView;
				AdapterPosition = -1;
			}

			public View ItemView { get; private set; }

			public int AdapterPosition { get; internal set; }

			public int ItemViewType { get; internal set; }
		}

		/// <summary>Makes and binds the rows.</summary>
		public abstract class Adapter : Java.Lang.Object
		{
			internal event EventHandler Changed;

			public abstract int ItemCount { get; }

			public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

			public abstract void OnBindViewHolder(ViewHolder holder, int position);

			public virtual int GetItemViewType(int position)
			{
				return 0;
			}

			public void NotifyDataSetChanged()
			{
				var h = Changed;
				if (h != null)
				{
					h(this, EventArgs.Empty);
				}
			}

			public void NotifyItemRangeChanged(int positionStart, int itemCount) { NotifyDataSetChanged(); }
		}

		/// <summary>Places the rows (not used here).</summary>
		public abstract class LayoutManager : Java.Lang.Object
		{
		}

		private Adapter adapter;
		private readonly List<ViewHolder> holders = new List<ViewHolder>();

		public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public void SetAdapter(Adapter adapter)
		{
			if (this.adapter != null)
			{
				this.adapter.Changed -= OnChanged;
			}
			this.adapter = adapter;
			holders.Clear();
			if (adapter != null)
			{
				adapter.Changed += OnChanged;
			}
			RefreshRows();
		}

		public void SetLayoutManager(LayoutManager layout)
		{
		}

		private void OnChanged(object sender, EventArgs e)
		{
			RefreshRows();
		}

		/// <summary>Binds every row again, making holders for new rows (or rows of another view type).</summary>
		public void RefreshRows()
		{
			RemoveAllViews();
			if (adapter == null)
			{
				holders.Clear();
				return;
			}
			int count = adapter.ItemCount;
			for (int i = 0; i < count; i++)
			{
				int type = adapter.GetItemViewType(i);
				ViewHolder holder = i < holders.Count && holders[i].ItemViewType == type ? holders[i] : null;
				if (holder == null)
				{
					holder = adapter.OnCreateViewHolder(this, type);
					holder.ItemViewType = type;
					if (i < holders.Count)
					{
						holders[i] = holder;
					}
					else
					{
						holders.Add(holder);
					}
				}
				holder.AdapterPosition = i;
				if (holder.ItemView.Parent is ViewGroup)
				{
					((ViewGroup)holder.ItemView.Parent).RemoveView(holder.ItemView);
				}
				AddView(holder.ItemView);
				adapter.OnBindViewHolder(holder, i);
			}
			if (holders.Count > count)
			{
				holders.RemoveRange(count, holders.Count - count);
			}
		}
	}

	/// <summary>Rows in a column or a row.</summary>
	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Vertical = 1;

		public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
		{
		}
	}
}

namespace Android.Support.V4.Widget
{
	/// <summary>A layout that a pull down refreshes.</summary>
	public class SwipeRefreshLayout
	{
		/// <summary>Told when the layout is pulled to refresh.</summary>
		public interface IOnRefreshListener : Android.Runtime.IJavaObject
		{
			void OnRefresh();
		}
	}

	/// <summary>A layout with a drawer that slides in from an edge.</summary>
	public class DrawerLayout : ViewGroup
	{
		/// <summary>Told when a drawer opens, closes or slides.</summary>
		public interface IDrawerListener : Android.Runtime.IJavaObject
		{
			void OnDrawerClosed(Android.Views.View drawerView);
			void OnDrawerOpened(Android.Views.View drawerView);
			void OnDrawerSlide(Android.Views.View drawerView, float slideOffset);
			void OnDrawerStateChanged(int newState);
		}

		private readonly List<IDrawerListener> listeners = new List<IDrawerListener>();
		private bool open;
		private float downX;

		public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public void AddDrawerListener(IDrawerListener listener)
		{
			listeners.Add(listener);
		}

		public bool IsDrawerOpen(int gravity)
		{
			return open;
		}

		private Android.Views.View Drawer
		{
			get { return ChildCount > 1 ? GetChildAt(1) : null; }
		}

		public void OpenDrawer(int gravity)
		{
			if (!open)
			{
				open = true;
				foreach (var l in listeners.ToArray())
				{
					l.OnDrawerOpened(Drawer);
				}
			}
		}

		public void CloseDrawer(int gravity)
		{
			if (open)
			{
				open = false;
				foreach (var l in listeners.ToArray())
				{
					l.OnDrawerClosed(Drawer);
				}
			}
		}

		public void CloseDrawers()
		{
			CloseDrawer(Android.Support.V4.View.GravityCompat.Start);
		}

		/// <summary>A swipe towards the end of a third of the width opens the drawer; another touch closes it.</summary>
		public override bool OnTouchEvent(MotionEvent e)
		{
			if (e.Action == MotionEventActions.Down)
			{
				downX = e.GetX();
			}
			else if (e.Action == MotionEventActions.Up && e.GetX() - downX > Width / 3f)
			{
				OpenDrawer(Android.Support.V4.View.GravityCompat.Start);
			}
			else if (e.Action == MotionEventActions.Up)
			{
				CloseDrawers();
			}
			return true;
		}
	}

	/// <summary>A layout of two panes, one sliding over the other.</summary>
	public class SlidingPaneLayout
	{
	}
}

namespace Android.Support.V4.View
{
	/// <summary>Gravity that follows the layout direction.</summary>
	public static class GravityCompat
	{
		public const int Start = 8388611;
	}
}

namespace Android.Support.V4.Content
{
	/// <summary>Resource helpers of the support library.</summary>
	public static class ContextCompat
	{
		public static int GetColor(Context context, int id)
		{
			return context.Resources.GetColor(id);
		}

		public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id)
		{
			return new Android.Graphics.Drawables.Drawable();
		}
	}
}

namespace Android.Support.V4.App
{
	/// <summary>Permission helpers of the support library: the device grants every permission.</summary>
	public static class ActivityCompat
	{
		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
		{
			activity.RequestPermissions(permissions, requestCode);
		}

		public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission)
		{
			return false;
		}
	}
}

namespace Android.Support.Graphics.Drawable
{
	/// <summary>A vector drawable loaded by the support library (nothing drawn).</summary>
	public class VectorDrawableCompat : Android.Graphics.Drawables.Drawable
	{
		public static VectorDrawableCompat Create(Android.Content.Res.Resources res, int resId, Android.Content.Res.Resources.Theme theme)
		{
			return new VectorDrawableCompat();
		}
	}
}
