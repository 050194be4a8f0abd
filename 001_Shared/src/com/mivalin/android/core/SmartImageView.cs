/*
 * An ImageView that shows an image handed to it as encoded bytes, decoding them into a bitmap
 * whenever RawImage is set.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Graphics;

namespace com.mivalin.android.core
{
    public class SmartImageView : ImageView
    {
        byte[] _rawImage;

        public SmartImageView (Context context, IAttributeSet attrs):base(context, attrs)
        {
            Initialize ();                
        }

        public SmartImageView(Context context, IAttributeSet attrs, int defStyle):base(context, attrs, defStyle)
        {
            Initialize ();                                  
        }

        void Initialize()
        {
        }

        /// <summary>
        /// Setting null stores null but keeps whatever image is showing. Other bytes go through
        /// BitmapFactory, which returns null for data it cannot decode, so such bytes clear the
        /// view. The getter returns the same array that was last set, not a copy.
        /// </summary>
        public byte[] RawImage
        {
            set{                 
                _rawImage = value;
                if (_rawImage == null) {
                    return;
                }
            
                // create Bitmap
                var bmp = BitmapFactory.DecodeByteArray (_rawImage, 0, _rawImage.Length);
                // Set image                             
                SetImageBitmap (bmp);                                                 
            }
            get { return _rawImage; }
        }
    }
}
