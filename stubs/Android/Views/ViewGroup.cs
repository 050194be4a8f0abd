// Stand-in of Android.Views.ViewGroup and its layout params: a view that holds children.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
	/// <summary>A view that holds child views in order.</summary>
	public class ViewGroup : View, IViewParent
	{
		/// <summary>How big a child wants to be.</summary>
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}

		/// <summary>Layout params with margins.</summary>
		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int BottomMargin { get; set; }

			/// <summary>
			/// SetMargins keeps only the left and bottom margins here; Android keeps all four.
			/// </summary>
			public void SetMargins(int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				BottomMargin = bottom;
			}
		}

		private readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public int ChildCount
		{
			get { return children.Count; }
		}

		public View GetChildAt(int index)
		{
			return index >= 0 && index < children.Count ? children[index] : null;
		}

		public virtual void AddView(View child)
		{
			AddView(child, -1);
		}

		public virtual void AddView(View child, int index)
		{
			if (child.Parent != null)
			{
				// Android throws an IllegalStateException here; this stub throws the base
				// RuntimeException, so a catch of the narrower type does not match.
				throw new Java.Lang.RuntimeException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			}
			if (index < 0 || index > children.Count)
			{
				children.Add(child);
			}
			else
			{
				children.Insert(index, child);
			}
			child.Parent = this;
		}

		public virtual void AddView(View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView(child, -1);
		}

		public virtual void RemoveView(View view)
		{
			if (children.Remove(view))
			{
				view.Parent = null;
			}
		}

		public virtual void RemoveAllViews()
		{
			foreach (var c in children)
			{
				c.Parent = null;
			}
			children.Clear();
		}

		internal override View FindViewTraversal(int id)
		{
			if (Id == id)
			{
				return this;
			}
			foreach (var c in children.ToArray())
			{
				var found = c.FindViewTraversal(id);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
