// Stand-in of ZXing.Mobile's BarcodeWriter for Android: hands the encoding on to the served
// ZXing.Net and returns the code as the device's Bitmap.
using Bitmap = Android.Graphics.Bitmap;

namespace ZXing.Mobile
{
	/// <summary>Draws text as a barcode of the chosen format into a bitmap.</summary>
	public class BarcodeWriter
	{
		public BarcodeFormat Format { get; set; }

		public ZXing.Common.EncodingOptions Options { get; set; }

		public Bitmap Write(string contents)
		{
			var writer = new BarcodeWriterPixelData { Format = Format };
			if (Options != null)
			{
				writer.Options = Options;
			}
			var data = writer.Write(contents);
			var argb = new int[data.Width * data.Height];
			for (int i = 0; i < argb.Length; i++)
			{
				var p = data.Pixels;
				argb[i] = (p[4 * i + 3] << 24) | (p[4 * i + 2] << 16) | (p[4 * i + 1] << 8) | p[4 * i];
			}
			var bitmap = Bitmap.CreateBitmap(data.Width, data.Height, Bitmap.Config.Argb8888);
			bitmap.SetPixels(argb, 0, data.Width, 0, 0, data.Width, data.Height);
			return bitmap;
		}
	}
}
