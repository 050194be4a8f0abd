/*
 * Tag label for age-restricted goods. The parameterless constructor passes the localized
 * ageRestrictionTag text and a fixed colour to TagTextView, while the layout constructors leave
 * both to the base.
 */
using Android.Content;
using Android.Util;
using Android.Graphics;
using Shared;

namespace com.mivalin.android.core
{
	public class AgeRestrictionTextView : TagTextView
    {
        public AgeRestrictionTextView() : base(LanguageUtils.LocalizedString("ageRestrictionTag"), Color.ParseColor("#338cff"))
        {
        }

		public AgeRestrictionTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public AgeRestrictionTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}
	}
}
