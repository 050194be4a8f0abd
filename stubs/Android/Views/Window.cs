// Stand-in of Android.Views.Window, the window manager and display, MotionEvent, KeyEvent and
// InputMethodManager of the device.
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
	/// <summary>Flags of a window.</summary>
	[Flags]
	public enum WindowManagerFlags
	{
		AllowLockWhileScreenOn = 1,
		DimBehind = 2,
		NotFocusable = 8,
		NotTouchable = 16,
		KeepScreenOn = 128,
		LayoutNoLimits = 512,
		Fullscreen = 1024,
		ForceNotFullscreen = 2048,
		Secure = 8192,
		ShowWhenLocked = 524288,
		TurnScreenOn = 2097152,
		DismissKeyguard = 4194304,
		TranslucentStatus = 67108864,
		TranslucentNavigation = 134217728,
		DrawsSystemBarBackgrounds = int.MinValue
	}

	/// <summary>Keyboard modes of a window.</summary>
	[Flags]
	public enum SoftInput
	{
		StateUnspecified = 0,
		StateUnchanged = 1,
		StateHidden = 2,
		StateAlwaysHidden = 3,
		StateVisible = 4,
		StateAlwaysVisible = 5,
		AdjustResize = 16,
		AdjustPan = 32,
		AdjustNothing = 48
	}

	/// <summary>Features a window can ask for.</summary>
	public enum WindowFeatures
	{
		OptionsPanel = 0,
		NoTitle = 1,
		ActionBar = 8
	}

	/// <summary>The attributes of a window.</summary>
	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
		{
		}

		public WindowManagerFlags Flags { get; set; }
		public float ScreenBrightness { get; set; } = -1f;
		public float DimAmount { get; set; }
		public GravityFlags Gravity { get; set; }
		public int X { get; set; }
		public int Y { get; set; }
		public SoftInput SoftInputMode { get; set; }

		/// <summary>Copies the other's values into these.</summary>
		public void CopyFrom(WindowManagerLayoutParams other)
		{
			Width = other.Width;
			Height = other.Height;
			Flags = other.Flags;
			ScreenBrightness = other.ScreenBrightness;
			DimAmount = other.DimAmount;
			Gravity = other.Gravity;
			X = other.X;
			Y = other.Y;
			SoftInputMode = other.SoftInputMode;
		}
	}

	/// <summary>An activity's or dialog's window: flags, attributes and the decor view.</summary>
	public class Window : Java.Lang.Object
	{
		private readonly ViewGroup decor;
		private readonly ViewGroup content;

		public Window(Context context)
		{
			Context = context;
			decor = new Android.Widget.FrameLayout(context);
			content = new Android.Widget.FrameLayout(context);
			content.Id = Android.Resource.Id.Content;
			decor.AddView(content);
			Attributes = new WindowManagerLayoutParams();
		}

		public Context Context { get; private set; }

		/// <summary>The top view of the window; it holds the content frame (Android.Resource.Id.Content).</summary>
		public View DecorView
		{
			get { return decor; }
		}

		/// <summary>The content frame: the layout set by SetContentView is its one child.</summary>
		public ViewGroup ContentFrame
		{
			get { return content; }
		}

		public WindowManagerLayoutParams Attributes { get; set; }

		public Android.Graphics.Drawables.Drawable Background { get; private set; }

		public void AddFlags(WindowManagerFlags flags)
		{
			Attributes.Flags |= flags;
		}

		public void ClearFlags(WindowManagerFlags flags)
		{
			Attributes.Flags &= ~flags;
		}

		public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
		{
			Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
		}

		public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable)
		{
			Background = drawable;
		}

		public void SetGravity(GravityFlags gravity)
		{
			Attributes.Gravity = gravity;
		}

		public View CurrentFocus
		{
			get { return null; }
		}

		public View FindViewById(int id)
		{
			return decor.FindViewById(id);
		}
	}

	/// <summary>The window manager: it gives the display.</summary>
	public interface IWindowManager : Android.Runtime.IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	/// <summary>The device's one window manager.</summary>
	internal class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		internal static readonly WindowManagerImpl Instance = new WindowManagerImpl();

		public Display DefaultDisplay
		{
			get { return Display.Instance; }
		}
	}

	/// <summary>The device's screen: fixed portrait size and density.</summary>
	public class Display : Java.Lang.Object
	{
		internal static readonly Display Instance = new Display();
		private readonly DisplayMetrics metrics = new DisplayMetrics();

		public int Width
		{
			get { return metrics.WidthPixels; }
		}

		public int Height
		{
			get { return metrics.HeightPixels; }
		}

		public SurfaceOrientation Rotation
		{
			get { return SurfaceOrientation.Rotation0; }
		}

		public void GetSize(Point outSize)
		{
			outSize.X = metrics.WidthPixels;
			outSize.Y = metrics.HeightPixels;
		}

		public void GetRealSize(Point outSize)
		{
			GetSize(outSize);
		}

		public void GetMetrics(DisplayMetrics outMetrics)
		{
			outMetrics.Density = metrics.Density;
			outMetrics.DensityDpi = metrics.DensityDpi;
			outMetrics.ScaledDensity = metrics.ScaledDensity;
			outMetrics.WidthPixels = metrics.WidthPixels;
			outMetrics.HeightPixels = metrics.HeightPixels;
			outMetrics.Xdpi = metrics.Xdpi;
			outMetrics.Ydpi = metrics.Ydpi;
		}

	}

	/// <summary>Rotation of the screen.</summary>
	public enum SurfaceOrientation
	{
		Rotation0 = 0,
		Rotation90 = 1,
		Rotation180 = 2,
		Rotation270 = 3
	}

	/// <summary>Kinds of touch events.</summary>
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
		Outside = 4,
		Mask = 255
	}

	/// <summary>A touch event at a point of a view.</summary>
	public class MotionEvent : Java.Lang.Object
	{
		private readonly float x;
		private readonly float y;

		public MotionEvent(MotionEventActions action, float x, float y, long eventTime)
		{
			Action = action;
			this.x = x;
			this.y = y;
			EventTime = eventTime;
		}

		public MotionEventActions Action { get; private set; }

		public MotionEventActions ActionMasked
		{
			get { return Action; }
		}

		public long EventTime { get; private set; }

		public float RawX
		{
			get { return x; }
		}

		public float RawY
		{
			get { return y; }
		}

		public float GetX()
		{
			return x;
		}

		public int PointerCount
		{
			get { return 1; }
		}

		public void Recycle()
		{
		}
	}

	/// <summary>Keys of the device.</summary>
	public enum Keycode
	{
		Unknown = 0,
		Back = 4,
		Enter = 66,
		Del = 67,
		Menu = 82
	}

	/// <summary>Kinds of key events.</summary>
	public enum KeyEventActions
	{
		Down = 0,
		Up = 1
	}

	/// <summary>A key press.</summary>
	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; private set; }

		public Keycode KeyCode { get; private set; }
	}
}

namespace Android.Views.InputMethods
{
	/// <summary>The action of an editor's action key.</summary>
	public enum ImeAction
	{
		Unspecified = 0,
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
		Previous = 7,
		ImeNull = 0
	}

	/// <summary>Flags of hiding the keyboard.</summary>
	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2
	}

	/// <summary>Flags of showing the keyboard.</summary>
	[Flags]
	public enum ShowFlags
	{
		Implicit = 1,
		Forced = 2
	}

	/// <summary>The on-screen keyboard; the device has none, so showing and hiding do nothing.</summary>
	public class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
		{
			return true;
		}

		public void ShowSoftInputFromInputMethod(Android.OS.IBinder token, ShowFlags flags)
		{
		}

		public bool ShowSoftInput(View view, ShowFlags flags)
		{
			return true;
		}

	}
}
