/*
 * A tag label whose parameterless form shows the localized "promo" text in a fixed color through
 * TagTextView; the layout constructors pass context and attributes straight to the base.
 */
using Android.Content;
using Shared;
using Android.Util;
using Android.Runtime;

namespace com.mivalin.android.core
{
    public class PromotionTagTextView : TagTextView
    {
        public PromotionTagTextView() : base(LanguageUtils.LocalizedString("promo"), Android.Graphics.Color.ParseColor("#338cff"))
        {
        }

        public PromotionTagTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public PromotionTagTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }
    }
}
