/*
 * Badge text view. The text-and-colour constructor draws small centred text in the bundled Open
 * Sans font over a blue circle, taking its colour from the tagtext resource.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Util;
using Android.App;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;
using Android.Views;

namespace com.mivalin.android.core
{
	public class TagTextView : TextView
	{
		public TagTextView (string text, Color textColor) : base(Application.Context)
		{
			SetBackgroundResource (Resource.Drawable.badge_circle_blue);
			Color tagTextColor = new Color (ContextCompat.GetColor(Application.Context, Resource.Color.tagtext));
			SetTextColor (tagTextColor);
			this.Text = text;
			TextSize = 10;
			TextAlignment = TextAlignment.Center;
			Gravity = GravityFlags.Center;
			this.Typeface = Typeface.CreateFromAsset(Context.Assets, "fonts/OpenSans-Regular.ttf");
		}

		/// <summary>
		/// These inflation constructors only forward to the base class and apply none of the badge
		/// styling.
		/// </summary>
		public TagTextView(Context context, IAttributeSet attrs) : base(context,attrs){}
		public TagTextView(Context context, IAttributeSet attrs, int defStyle) : base(context,attrs,defStyle) { }
	}
}
