/*
 * Runs an optional action when a dialog is dismissed; with the parameterless constructor or a null
 * action, dismissal does nothing.
 */
using Android.Content;
using System;

namespace com.mivalin.android.core
{

public class DialogOnDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
{
		private Action dismiss;

		public DialogOnDismissListener() { }

		public DialogOnDismissListener(Action dismiss) {
			this.dismiss = dismiss;
		}

    public void OnDismiss(IDialogInterface dialog)
    {
			if (dismiss != null)
				dismiss();
    }
}
}
