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
		KeepScreenOn = 128,
		Fullscreen = 1024
	}

	/// <summary>The attributes of a window.</summary>
	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
		{
		}

		public WindowManagerFlags Flags { get; set; }
		public float ScreenBrightness { get; set; } = -1f;

		/// <summary>Copies the other's values into these.</summary>
		public void CopyFrom(WindowManagerLayoutParams other)
		{
			Width = other.Width;
			Height = other.Height;
			Flags = other.Flags;
			ScreenBrightness = other.ScreenBrightness;
		}
	}

	/// <summary>An activity's or dialog's window: flags, attributes and the decor view.</summary>
	public class Window : Java.Lang.Object
	{
		private readonly ViewGroup decor;
		private readonly ViewGroup content;

		public Window(Context context)
		{
			decor = new Android.Widget.FrameLayout(context);
			content = new Android.Widget.FrameLayout(context);
			content.Id = Android.Resource.Id.Content;
			decor.AddView(content);
			Attributes = new WindowManagerLayoutParams();
		}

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

		public void AddFlags(WindowManagerFlags flags)
		{
			Attributes.Flags |= flags;
		}

		public void ClearFlags(WindowManagerFlags flags)
		{
			Attributes.Flags &= ~flags;
		}

		public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable)
		{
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
			outMetrics.ScaledDensity = metrics.ScaledDensity;
			outMetrics.WidthPixels = metrics.WidthPixels;
			outMetrics.HeightPixels = metrics.HeightPixels;
			outMetrics.Xdpi = metrics.Xdpi;
		}
	}

	/// <summary>Kinds of touch events.</summary>
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2
	}

	/// <summary>A touch event at a point of a view.</summary>
	public class MotionEvent : Java.Lang.Object
	{
		private readonly float x;

		public MotionEvent(MotionEventActions action, float x, float y, long eventTime)
		{
			Action = action;
			this.x = x;
		}

		public MotionEventActions Action { get; private set; }

		public float GetX()
		{
			return x;
		}
	}

	/// <summary>Keys of the device.</summary>
	public enum Keycode
	{
		Back = 4
	}

	/// <summary>Kinds of key events.</summary>
	public enum KeyEventActions
	{
		Down = 0
	}

	/// <summary>A key press.</summary>
	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code)
		{
		}
	}
}

namespace Android.Views.InputMethods
{
	/// <summary>The action of an editor's action key.</summary>
	public enum ImeAction
	{
		Done = 6
	}

	/// <summary>Flags of hiding the keyboard.</summary>
	[Flags]
	public enum HideSoftInputFlags
	{
	}

	/// <summary>Flags of showing the keyboard.</summary>
	[Flags]
	public enum ShowFlags
	{
		Implicit = 1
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
