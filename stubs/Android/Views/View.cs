// Stand-in of Android.Views.View and its listeners: a view that keeps its state (id, visibility,
// alpha, tag, layout params, listeners) and fires its events on the UI thread.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
	/// <summary>Whether a view is shown.</summary>
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	/// <summary>The direction of a view's layout.</summary>
	public enum LayoutDirection
	{
		Ltr = 0,
		Rtl = 1,
		Locale = 3
	}

	/// <summary>Text alignment of a view.</summary>
	public enum TextAlignment
	{
		Center = 4
	}

	/// <summary>Where content sits in its space.</summary>
	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		CenterHorizontal = 1,
		CenterVertical = 16,
		Center = 17
	}

	/// <summary>The parent of a view.</summary>
	public interface IViewParent : Android.Runtime.IJavaObject
	{
	}

	/// <summary>A view: a rectangle on the screen that keeps its state and fires its listeners.</summary>
	public class View : Java.Lang.Object
	{
		/// <summary>Called when a view is clicked.</summary>
		public interface IOnClickListener : Android.Runtime.IJavaObject
		{
			void OnClick(View v);
		}

		/// <summary>Called with each touch event on a view; true consumes it.</summary>
		public interface IOnTouchListener : Android.Runtime.IJavaObject
		{
			bool OnTouch(View v, MotionEvent e);
		}

		/// <summary>A touch event; Handled is true unless the handler sets it false.</summary>
		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public MotionEvent Event { get; private set; }
		}

		private readonly Dictionary<int, Java.Lang.Object> keyedTags = new Dictionary<int, Java.Lang.Object>();
		private readonly List<IOnClickListener> clickListeners = new List<IOnClickListener>();
		private IOnTouchListener touchListener;
		private bool clickable;
		private ViewStates visibility;

		public View(Context context)
		{
			Context = context;
			Enabled = true;
			Alpha = 1f;
			Id = -1;
		}

		public View(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
		{
			if (attrs != null)
			{
				ApplyAttributes(attrs);
			}
		}

		public View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : this(Android.App.Application.Context)
		{
		}

		private void ApplyAttributes(IAttributeSet attrs)
		{
			string v = attrs.GetAttributeValue(null, "id");
			if (v != null)
			{
				Id = LayoutInflater.ResolveId(v);
			}
			v = attrs.GetAttributeValue(null, "visibility");
			if (v != null)
			{
				Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			}
			v = attrs.GetAttributeValue(null, "enabled");
			if (v != null)
			{
				Enabled = bool.Parse(v);
			}
			v = attrs.GetAttributeValue(null, "clickable");
			if (v != null)
			{
				Clickable = bool.Parse(v);
			}
			v = attrs.GetAttributeValue(null, "alpha");
			if (v != null)
			{
				Alpha = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
			}
			v = attrs.GetAttributeValue(null, "tag");
			if (v != null)
			{
				Tag = LayoutInflater.ResolveText(Context, v);
			}
			v = attrs.GetAttributeValue(null, "contentDescription");
			if (v != null)
			{
				ContentDescription = LayoutInflater.ResolveText(Context, v);
			}
			string w = attrs.GetAttributeValue(null, "layout_width");
			string h = attrs.GetAttributeValue(null, "layout_height");
			if (w != null || h != null)
			{
				LayoutParameters = new ViewGroup.MarginLayoutParams(LayoutInflater.ParseSize(Context, w), LayoutInflater.ParseSize(Context, h));
			}
		}

		public Context Context { get; private set; }

		public virtual int Id { get; set; }

		public virtual ViewStates Visibility
		{
			get { return visibility; }
			set { visibility = value; }
		}

		public virtual bool Enabled { get; set; }

		public bool Clickable
		{
			get { return clickable || clickListeners.Count > 0 || Click != null; }
			set { clickable = value; }
		}

		public bool SoundEffectsEnabled { get; set; } = true;

		public virtual float Alpha { get; set; }

		public float TranslationX { get; set; }

		public float TranslationY { get; set; }

		/// <summary>The view's x on screen: it has no layout position here, so its translation.</summary>
		public float GetX() { return TranslationX; }
		public void SetX(float x) { TranslationX = x; }
		public void SetY(float y) { TranslationY = y; }

		public string ContentDescription { get; set; }

		public Java.Lang.Object Tag { get; set; }

		public LayoutDirection LayoutDirection { get; set; }

		public TextAlignment TextAlignment { get; set; }

		public Android.Graphics.Drawables.Drawable Background { get; set; }

		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

		public IViewParent Parent { get; internal set; }

		public Android.OS.IBinder WindowToken
		{
			get { return Android.OS.Binder.Window; }
		}

		public Android.Content.Res.Resources Resources
		{
			get { return Context.Resources; }
		}

		public View RootView
		{
			get
			{
				View v = this;
				while (v.Parent is View)
				{
					v = (View)v.Parent;
				}
				return v;
			}
		}

		/// <summary>The width in pixels: the layout width, else the parent's, else the screen's.</summary>
		public int Width
		{
			get { return Measure(true); }
		}

		/// <summary>The height in pixels: the layout height, else the parent's, else the screen's.</summary>
		public int Height
		{
			get { return Measure(false); }
		}

		private int Measure(bool width)
		{
			if (Visibility == ViewStates.Gone)
			{
				return 0;
			}
			int size = LayoutParameters == null ? ViewGroup.LayoutParams.MatchParent : width ? LayoutParameters.Width : LayoutParameters.Height;
			if (size >= 0)
			{
				return size;
			}
			var parent = Parent as View;
			if (size == ViewGroup.LayoutParams.WrapContent)
			{
				return (int)(48 * Context.Resources.DisplayMetrics.Density);
			}
			if (parent != null)
			{
				return width ? parent.Width : parent.Height;
			}
			var m = Context.Resources.DisplayMetrics;
			return width ? m.WidthPixels : m.HeightPixels;
		}

		/// <summary>True when this view and all its parents are visible.</summary>
		public bool IsShown
		{
			get
			{
				View v = this;
				while (v != null)
				{
					if (v.Visibility != ViewStates.Visible)
					{
						return false;
					}
					v = v.Parent as View;
				}
				return true;
			}
		}

		public event EventHandler Click;

		public event EventHandler<TouchEventArgs> Touch;

		public void SetOnClickListener(IOnClickListener l)
		{
			clickListeners.Clear();
			if (l != null)
			{
				clickListeners.Add(l);
			}
		}

		public void SetOnTouchListener(IOnTouchListener l)
		{
			touchListener = l;
		}

		public void SetTag(int key, Java.Lang.Object tag)
		{
			keyedTags[key] = tag;
		}

		public void SetBackgroundColor(Android.Graphics.Color color)
		{
			Background = new Android.Graphics.Drawables.ColorDrawable(color);
		}

		public void SetBackgroundResource(int resid)
		{
			Background = new Android.Graphics.Drawables.Drawable();
		}

		public void SetPadding(int left, int top, int right, int bottom)
		{
		}

		/// <summary>Runs the click listeners; true when there was one.</summary>
		public virtual bool PerformClick()
		{
			bool any = false;
			if (Click != null)
			{
				Click(this, EventArgs.Empty);
				any = true;
			}
			foreach (var l in clickListeners.ToArray())
			{
				l.OnClick(this);
				any = true;
			}
			return any;
		}

		/// <summary>Gives the event to the touch listeners, then to OnTouchEvent; true when consumed.</summary>
		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			if (Enabled && Touch != null)
			{
				var args = new TouchEventArgs(true, e);
				Touch(this, args);
				if (args.Handled)
				{
					return true;
				}
			}
			if (Enabled && touchListener != null && touchListener.OnTouch(this, e))
			{
				return true;
			}
			return OnTouchEvent(e);
		}

		/// <summary>A clickable view consumes touches and clicks on the finger's lift.</summary>
		public virtual bool OnTouchEvent(MotionEvent e)
		{
			if (!Clickable)
			{
				return false;
			}
			if (e.Action == MotionEventActions.Up && Enabled)
			{
				PerformClick();
			}
			return true;
		}

		public View FindViewById(int id)
		{
			return FindViewTraversal(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)FindViewTraversal(id);
		}

		internal virtual View FindViewTraversal(int id)
		{
			return Id == id ? this : null;
		}

		public ViewPropertyAnimator Animate()
		{
			return new ViewPropertyAnimator(this);
		}

		public void GetLocationOnScreen(int[] location)
		{
			GetLocationInWindow(location);
		}

		public void GetLocationInWindow(int[] location)
		{
			location[0] = (int)TranslationX;
			location[1] = (int)TranslationY;
		}

		public virtual bool RequestFocus()
		{
			return true;
		}

		/// <summary>Asks for a new draw from any thread; the device draws nothing, so OnDraw is not called.</summary>
		public void PostInvalidate()
		{
		}

		protected virtual void OnDraw(Android.Graphics.Canvas canvas)
		{
		}

		public virtual void OnWindowFocusChanged(bool hasWindowFocus)
		{
		}

		/// <summary>Called after the view and its children were inflated from XML.</summary>
		protected internal virtual void OnFinishInflate()
		{
		}

		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
		}
	}

	/// <summary>Animates a view's properties; here each animation jumps to its final values on the UI thread.</summary>
	public class ViewPropertyAnimator : Java.Lang.Object
	{
		private readonly View view;
		private readonly List<Action> changes = new List<Action>();
		private long startDelay;

		internal ViewPropertyAnimator(View view)
		{
			this.view = view;
		}

		public ViewPropertyAnimator SetDuration(long millis) { return this; }
		public ViewPropertyAnimator SetStartDelay(long millis) { startDelay = millis; return this; }
		public ViewPropertyAnimator Alpha(float value) { changes.Add(() => view.Alpha = value); return this; }
		public ViewPropertyAnimator TranslationX(float value) { changes.Add(() => view.TranslationX = value); return this; }
		public ViewPropertyAnimator TranslationY(float value) { changes.Add(() => view.TranslationY = value); return this; }
		public ViewPropertyAnimator TranslationXBy(float value) { changes.Add(() => view.TranslationX += value); return this; }

		/// <summary>Sets the final values (after the start delay, on the virtual clock) and ends the animation.</summary>
		public void Start()
		{
			var run = changes.ToArray();
			new Android.OS.Handler(Android.OS.Looper.MainLooper).PostDelayed(() =>
			{
				foreach (var c in run)
				{
					c();
				}
			}, startDelay);
		}
	}
}

namespace Android.OS
{
	/// <summary>A token of a window.</summary>
	public interface IBinder : Android.Runtime.IJavaObject
	{
	}

	/// <summary>The device's one window token.</summary>
	public class Binder : Java.Lang.Object, IBinder
	{
		internal static readonly Binder Window = new Binder();
	}
}
