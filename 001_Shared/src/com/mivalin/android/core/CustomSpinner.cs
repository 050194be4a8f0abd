/*
 * Spinner that reports when its dropdown opens and closes. PerformClick marks it as opened and
 * notifies the listener. When the window regains focus while it is marked opened, the dropdown is
 * treated as closed and the listener is told. Initialize fills the adapter, selects the last entry
 * and installs a listener that pauses scanning on MainActivity while the list is open and resumes
 * it afterwards. Without Initialize or SetSpinnerEventsListener, no listener is notified.
 */
using System.Collections.Generic;
using Android.Runtime;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Shared;

namespace com.mivalin.android.core
{
    public class CustomSpinner : Spinner
    {
        OnSpinnerEventsListener Listener;
        bool OpenInitiated = false;
        ArrayAdapter<string> spinnerArrayAdapter;

        public CustomSpinner(Context context, List<int> values) : base(context)
        {
            
        }
        public CustomSpinner(Context context, IAttributeSet attrs, int defStyleAttr, [GeneratedEnum] SpinnerMode mode) : base(context, attrs, defStyleAttr, mode)
        {
        }

        public CustomSpinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public CustomSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CustomSpinner(Context context, [GeneratedEnum] SpinnerMode mode) : base(context, mode)
        {
        }

        public override bool PerformClick()
        {
            OpenInitiated = true;
            if (Listener != null)
            {
                Listener.OnSpinnerOpened();
            }

            // The listener is told before the base call opens the dropdown.
            return base.PerformClick();
        }

        public void SetSpinnerEventsListener(OnSpinnerEventsListener onSpinnerEventsListener)
        {
            Listener = onSpinnerEventsListener;
        }

        public void PerformClosedEvent()
        {
            OpenInitiated = false;
            if (Listener != null)
            {
                Listener.OnSpinnerClosed();
            }
        }

        public bool HasBeenOpened()
        {
            return OpenInitiated;
        }

        public override void OnWindowFocusChanged(bool hasWindowFocus)
        {
            base.OnWindowFocusChanged(hasWindowFocus);
            // Regaining focus while OpenInitiated is set is treated as the dropdown closing;
            // PerformClosedEvent clears the flag, so the event fires once.
            if (HasBeenOpened() && hasWindowFocus)
            {
                PerformClosedEvent();
            }
        }

        public void Initialize(List<int> values)
        {
            spinnerArrayAdapter = new ArrayAdapter<string>(Context, Resource.Layout.spinner_closed_text_view);
            spinnerArrayAdapter.SetDropDownViewResource (Resource.Layout.spinner_text_view);
            spinnerArrayAdapter.AddAll(values);

            // The listener setup must follow setting the adapter, because it selects by Count.
            this.Adapter = spinnerArrayAdapter;
            SetSpinnerOpenedClosedListener();
        }

        /// <summary>
        /// Looks up the top activity when each event fires, so it acts only while MainActivity is
        /// in front.
        /// </summary>
        public class CustomSpinnerEventListener : CustomSpinner.OnSpinnerEventsListener {
            public void OnSpinnerClosed()
            {
                Android.App.Activity currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                if (currentActivity is MainActivity)
                {
                    MainActivity main = (MainActivity)currentActivity;
                    main.ResumeScanning();
                }
            }

            public void OnSpinnerOpened()
            {
                Android.App.Activity currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                if (currentActivity is MainActivity)
                {
                    MainActivity main = (MainActivity)currentActivity;
                    main.PauseScanning();
                }

            }


        }
        public void SetSpinnerOpenedClosedListener()
        {
            // Selects the last entry, for example index 4 of five values; with an empty adapter it
            // passes -1.
            SetSelection(Count - 1);
            SetSpinnerEventsListener(new CustomSpinnerEventListener());
        }


        /// <summary>
        /// Open and close callbacks, notified only once set via SetSpinnerEventsListener.
        /// </summary>
        public interface OnSpinnerEventsListener
        {

            void OnSpinnerOpened();
            void OnSpinnerClosed();

        }

    }
}
