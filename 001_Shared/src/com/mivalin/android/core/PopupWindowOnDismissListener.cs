/*
 * Adapts a C# action to a popup window's dismiss callback, calling it each time the popup closes.
 */
using System;

using Android.Widget;

namespace com.mivalin.android.core
{

public class PopupWindowOnDismissListener : Java.Lang.Object, PopupWindow.IOnDismissListener
{
		private Action dismiss;

		public PopupWindowOnDismissListener() { }

		public PopupWindowOnDismissListener(Action dismiss) {
			this.dismiss = dismiss;
		}

    public void OnDismiss()
    {
			dismiss();
    }
}
}
