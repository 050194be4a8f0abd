/*
 * Builds a swipe-to-pay control: a RelativeLayout holding an image that the touch listener drags
 * along with the finger. Past 85% of the width the image switches to the checked icon. A release
 * near the right end snaps it there and calls Pay, which pays through whichever payment activity
 * is on top. The listener's payed flag lets a control pay at most once, and isPayment keeps the
 * image at the end after a payment starts.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using System.Timers;
using Android.Content.Res;
using Android.Widget;
using Android.Util;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;
using Android.Views.InputMethods;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Shared;
using Android.App;

namespace com.mivalin.android.core
{
    public class SwipeButton : RelativeLayout
    {
        public bool DidTouch { get; set; }
        public ImageView slidingButton;
        /// <summary>
        /// -1 means "not captured yet"; the first move records the button's resting X here.
        /// </summary>
        public float initialX = -1;

        public SwipeButton(Context context) : base(context)
        {
            init(context, null, -1, -1);
        }

        public SwipeButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context, attrs, -1, -1);
        }

        public SwipeButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            init(context, attrs, defStyleAttr, -1);
        }

        [Android.Annotation.TargetApiAttribute(Value = (int)Android.OS.BuildVersionCodes.Lollipop)]
        public SwipeButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            init(context, attrs, defStyleAttr, defStyleRes);
        }

        /// <summary>
        /// The container is added first and the image after it, so the image draws above it; the
        /// image starts at the left edge, vertically centered, with the white pay icon.
        /// </summary>
        private void init(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
        {
            RelativeLayout container = new RelativeLayout(context);
            RelativeLayout.LayoutParams containerLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            containerLayoutParams.AddRule(LayoutRules.CenterVertical);
            containerLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            AddView(container, containerLayoutParams);

            ImageView slideButton = new ImageView(context);
            slideButton.SetImageResource(Resource.Drawable.pay_white);
            slidingButton = slideButton;

            RelativeLayout.LayoutParams slideButtonLayoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            slideButtonLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            slideButtonLayoutParams.AddRule(LayoutRules.CenterVertical);

            AddView(slideButton, slideButtonLayoutParams);
            SetOnTouchListener(new OnTouchListener(this));
        }
    }

    public class OnTouchListener : Java.Lang.Object, Android.Views.View.IOnTouchListener
    {
        private SwipeButton swipeButton;
        private Boolean isPayment;
        private Boolean payed;

        public OnTouchListener(SwipeButton button)
        {
            swipeButton = button;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                // Returning true on Down is what makes Android deliver the following Move and Up
                // events to this listener.
                case MotionEventActions.Down:
                {
                    swipeButton.DidTouch = true;
                    return true;
                }
                case MotionEventActions.Move:
                {
                    moveAction(e);
                    return true;
                }
                case MotionEventActions.Up:
                {
                    swipeButton.DidTouch = false;
                    // With width 1000 and a 200-wide image, a finger lifted at 950 gives 950 + 100
                    // > 1000, and an image at x 780 has its centre at 880 < 1000, so the image
                    // snaps to x 800 and Pay runs. Any other release puts it back at 0 unless a
                    // payment has started.
                    if ((e.GetX() + swipeButton.slidingButton.Width/2) > swipeButton.Width && (swipeButton.slidingButton.GetX() + swipeButton.slidingButton.Width / 2) < swipeButton.Width)
                    {
                        //100% scrolled
                        swipeButton.slidingButton.SetX(swipeButton.Width - swipeButton.slidingButton.Width);
                        Pay();
                    }
                    else if (!isPayment)
                    {
                        //start again
                        swipeButton.slidingButton.SetX(0);
                        swipeButton.slidingButton.SetImageResource(Resource.Drawable.pay_white);
                    }
                        return true;
                }
                default:
                {
                    return false;
                }
            }
        }

        private void moveAction(MotionEvent e)
        {
            if (swipeButton.initialX == -1)
            {
                swipeButton.initialX = swipeButton.slidingButton.GetX();
            }
            //handling button going beyond left and right margins
            if (e.GetX() > (swipeButton.initialX + swipeButton.slidingButton.Width / 2) && (e.GetX() + swipeButton.slidingButton.Width / 2) < swipeButton.Width)
            {
                swipeButton.slidingButton.SetX(e.GetX() - swipeButton.slidingButton.Width / 2);
            }

            // The checked icon appears once the image's right edge passes 850 of 1000, and it
            // stays until a release resets it or the image is dragged back to the far left.
            if ((swipeButton.slidingButton.GetX() + swipeButton.slidingButton.Width) > swipeButton.Width * 0.85)
            {
                swipeButton.slidingButton.SetImageResource(Resource.Drawable.pay_checked);
            }

            // A finger within half an image of the left edge sends the image back to the start.
            if (e.GetX() < swipeButton.slidingButton.Width / 2 && swipeButton.slidingButton.GetX() > 0)
            {
                RestartButton();
            }
        }

        private void Pay()
        {
            // Only the two activity types below are handled; on any other top activity the swipe
            // does nothing. On the details form, invalid input resets the button, while an
            // accepted payment sets isPayment and payed, so later swipes neither pay again nor
            // reset the image on release.
            Activity currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

            if (currentActivity is UserDetailsView)
            {
                var detailsView = (UserDetailsView)currentActivity;
                Boolean isValid = detailsView.validateInput();

                if (!payed && isValid)
                {
                    isPayment = true;
                    detailsView.payTransaction();
                    payed = true;
                }
                else if (!payed)
                {
                    RestartButton();
                }
            }
            else if (currentActivity is com.mivalin.android.core.Views.SavedPaymentUserView)
            {
                var savedPaymentView = (com.mivalin.android.core.Views.SavedPaymentUserView)currentActivity;
                if (!payed)
                {
                    isPayment = true;
                    savedPaymentView.ViewModel.payTransaction();
                    payed = true;
                }
            }
        }

        private void RestartButton()
        {
            swipeButton.slidingButton.SetX(0);
            swipeButton.slidingButton.SetImageResource(Resource.Drawable.pay_white);
        }
    }
}
