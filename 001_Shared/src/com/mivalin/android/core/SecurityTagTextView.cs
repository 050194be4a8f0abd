/*
 * A tag label whose parameterless form shows the localized "securityTag" text in a fixed color via
 * TagTextView; the other constructors hand context and attributes to the base unchanged.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Shared;

namespace com.mivalin.android.core
{
    public class SecurityTagTextView : TagTextView
    {
        public SecurityTagTextView() : base(LanguageUtils.LocalizedString("securityTag"), Android.Graphics.Color.ParseColor("#338cff"))
        {

        }

        public SecurityTagTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public SecurityTagTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }
    }
}
