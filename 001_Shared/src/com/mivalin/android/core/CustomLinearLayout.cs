/*
 * LinearLayout with a Hidden property that maps a bool onto visibility; the constructors only pass
 * through to the base.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace com.mivalin.android.core
{
    public class CustomLinearLayout : LinearLayout
    {
        public CustomLinearLayout(Context context) : base(context)
        {
        }

        public CustomLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public CustomLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {

        }

        public CustomLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected CustomLinearLayout(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Reads true exactly when the layout is Visible, and setting true shows it. Setting false
        /// uses Gone rather than Invisible, so the layout also gives up its space; Invisible reads
        /// as false.
        /// </summary>
        public bool Hidden
        {
            get
            {
                return Visibility == ViewStates.Visible;
            }

            set
            {
                if (value == true)
                {
                    Visibility = ViewStates.Visible;
                }
                else
                {
                    Visibility = ViewStates.Gone;
                }
            }
        }
    }
}
