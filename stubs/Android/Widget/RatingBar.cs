// Stand-in of Android.Widget.RatingBar: a row of stars whose rating a tap sets (by where the finger
// lifts), telling its RatingBarChange handlers.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>A star rating: a tap at x of the bar's width gives ceil(x / width × stars) stars.</summary>
	public class RatingBar : ProgressBar
	{
		/// <summary>A changed rating.</summary>
		public class RatingBarChangeEventArgs : EventArgs
		{
			public RatingBarChangeEventArgs(RatingBar ratingBar, float rating, bool fromUser)
			{
			}
		}

		private float rating;

		public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			string v = attrs == null ? null : attrs.GetAttributeValue(null, "numStars");
			NumStars = v == null ? 5 : int.Parse(v);
		}

		public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;

		public int NumStars { get; set; }

		public float Rating
		{
			get { return rating; }
			set { SetRating(value, false); }
		}

		private void SetRating(float value, bool fromUser)
		{
			rating = Math.Max(0, Math.Min(NumStars, value));
			if (RatingBarChange != null)
			{
				RatingBarChange(this, new RatingBarChangeEventArgs(this, rating, fromUser));
			}
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			if (!Enabled)
			{
				return false;
			}
			if (e.Action == MotionEventActions.Up)
			{
				SetRating((float)Math.Ceiling(e.GetX() / Math.Max(1, Width) * NumStars), true);
			}
			return true;
		}
	}
}
