/*
 * Adapts an Action<bool> to Android's CompoundButton check-change listener and passes on the new
 * checked state; with a null action, changes are ignored.
 */
using System;
using Android.Widget;

namespace com.mivalin.android.core
{
    public class OnCheckedChangedListener : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
    {
        private Action<bool> DidChange;

        public OnCheckedChangedListener(Action<bool> DidChange)
        {
            this.DidChange = DidChange;
        }

        public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
        {
            if (this.DidChange == null) return;
            this.DidChange(isChecked);
        }
    }
}
