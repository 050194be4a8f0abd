// Stand-in of Android.Widget's layouts and image views: LinearLayout, RelativeLayout (with its
// rules), FrameLayout, ImageView, ImageButton, ProgressBar.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>Rules of a child of a relative layout.</summary>
	public enum LayoutRules
	{
		AlignParentLeft = 9,
		AlignParentTop = 10,
		AlignParentBottom = 12,
		CenterHorizontal = 14,
		CenterVertical = 15
	}

	/// <summary>Children in a row or a column.</summary>
	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}

		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs)
		{
		}

		public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs)
		{
		}

		public LinearLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	/// <summary>Children placed by rules relative to the parent and each other.</summary>
	public class RelativeLayout : ViewGroup
	{
		/// <summary>Layout params with placement rules.</summary>
		public new class LayoutParams : MarginLayoutParams
		{
			private readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();

			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public void AddRule(LayoutRules verb)
			{
				rules[verb] = -1;
			}
		}

		public RelativeLayout(Context context) : base(context)
		{
		}

		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr)
		{
		}
	}

	/// <summary>Children stacked on each other.</summary>
	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}
	}

	/// <summary>A view that shows an image (a bitmap is kept).</summary>
	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs)
		{
		}

		public Bitmap ImageBitmap { get; private set; }

		public void SetImageResource(int resId)
		{
			ImageBitmap = null;
		}

		public virtual void SetImageBitmap(Bitmap bm)
		{
			ImageBitmap = bm;
		}

		public virtual void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable)
		{
			ImageBitmap = null;
		}
	}

	/// <summary>A clickable image.</summary>
	public class ImageButton : ImageView
	{
		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Clickable = true;
		}
	}

	/// <summary>A progress indicator.</summary>
	public class ProgressBar : View
	{
		public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
