// Stand-in of Android.Widget.Toast and PopupWindow: what they show is kept for the device's screen.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	/// <summary>How long a toast shows.</summary>
	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}

	/// <summary>A short message over the screen; the device prints the last one shown.</summary>
	public class Toast : Java.Lang.Object
	{
		/// <summary>The last toast shown, until the device has printed it.</summary>
		public static Toast Last;

		public Toast(Context context)
		{
		}

		public string Text { get; private set; }

		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			return new Toast(context) { Text = text };
		}

		public void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
		{
		}

		public void Show()
		{
			Last = this;
		}

		public void Cancel()
		{
			if (Last == this)
			{
				Last = null;
			}
		}
	}

	/// <summary>A floating window over the activity; open ones take the device's taps first.</summary>
	public class PopupWindow : Java.Lang.Object
	{
		/// <summary>Called when the popup is dismissed.</summary>
		public interface IOnDismissListener : Android.Runtime.IJavaObject
		{
			void OnDismiss();
		}

		/// <summary>The popups showing, oldest first.</summary>
		public static readonly List<PopupWindow> Showing = new List<PopupWindow>();

		private IOnDismissListener dismissListener;

		public PopupWindow()
		{
		}

		public PopupWindow(Context context)
		{
		}

		public PopupWindow(View contentView, int width, int height, bool focusable)
		{
			ContentView = contentView;
			Focusable = focusable;
		}

		public event EventHandler DismissEvent;

		public View ContentView { get; set; }

		public bool Focusable { get; set; }

		public bool OutsideTouchable { get; set; }

		public bool Touchable { get; set; } = true;

		public void SetOnDismissListener(IOnDismissListener l)
		{
			dismissListener = l;
		}

		public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
		{
			Show();
		}

		private void Show()
		{
			lock (Showing)
			{
				if (!Showing.Contains(this))
				{
					Showing.Add(this);
				}
			}
		}

		public void Update()
		{
		}

		public void Update(int width, int height)
		{
		}

		/// <summary>Closes the popup and tells its dismiss listeners.</summary>
		public void Dismiss()
		{
			lock (Showing)
			{
				if (!Showing.Remove(this))
				{
					return;
				}
			}
			if (DismissEvent != null)
			{
				DismissEvent(this, EventArgs.Empty);
			}
			if (dismissListener != null)
			{
				dismissListener.OnDismiss();
			}
		}
	}
}
