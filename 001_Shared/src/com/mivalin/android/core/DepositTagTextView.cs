/*
 * A tag label whose parameterless form passes the localized "deposit" text and a fixed color to
 * TagTextView; the two layout constructors forward the context and attributes unchanged.
 */
using Android.Content;
using Shared;
using Android.Util;
using Android.Runtime;

namespace com.mivalin.android.core
{
    public class DepositTagTextView : TagTextView
    {
        public DepositTagTextView() : base(LanguageUtils.LocalizedString("deposit"), Android.Graphics.Color.ParseColor("#338cff"))
        {

        }

        public DepositTagTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public DepositTagTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }
    }
}
