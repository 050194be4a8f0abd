/*
 * Small adapters that let C# delegates act as Android listener interfaces. Each derives from
 * Java.Lang.Object, as Xamarin requires for a managed class that implements a Java interface. The
 * refresh and click adapters run their stored action and ignore the view passed in.
 */
using System;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Support.V4.Widget;

namespace com.mivalin.android.core {

    public class WebViewOnTouchListener : Java.Lang.Object, View.IOnTouchListener {
        public bool OnTouch(View v, MotionEvent e) {
            // Returning true consumes every touch, so the view this is attached to never handles
            // taps or scrolling itself.
            return true;
        }
    }

    public class PullToRefreshListener : Java.Lang.Object, SwipeRefreshLayout.IOnRefreshListener {

        private System.Action refresh;

        public PullToRefreshListener(System.Action refresh) {
            this.refresh = refresh;
        }

         public void OnRefresh() {
            refresh();
        }
    }

    public class ButtonOnClickListener : Java.Lang.Object, View.IOnClickListener {

        private System.Action onClick;

        public ButtonOnClickListener(System.Action action) {
            onClick = action;
        }

        public void OnClick(View v) {
            onClick();
        }
    }
}
