using Android.Content;
using Android.Util;
using Android.Widget;

namespace com.mivalin.android.core.Views.Image
{
    /// <summary>
    /// An image view for a document's picture (the invoice), shown whole; minScale is the least
    /// zoom it allows.
    /// </summary>
    public class ScaleImageView : ImageView
    {
        public float minScale = 1f;

        public ScaleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
