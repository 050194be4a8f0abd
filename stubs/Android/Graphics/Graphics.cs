// Stand-in of Android.Graphics (Color, Typeface, Point, Bitmap, BitmapFactory, Paint, Canvas)
// and Android.Graphics.Drawables (Drawable, ColorDrawable, GradientDrawable): values kept, nothing drawn.
using System.IO;

namespace Android.Graphics
{
	/// <summary>An ARGB colour.</summary>
	public struct Color
	{
		public readonly int ToArgb;

		public Color(int argb)
		{
			ToArgb = argb;
		}

		public Color(int a, int r, int g, int b)
		{
			ToArgb = (a << 24) | ((r & 255) << 16) | ((g & 255) << 8) | (b & 255);
		}

		public static Color Argb(int a, int r, int g, int b) { return new Color(a, r, g, b); }
		public static Color ParseColor(string colorString) { return new Color(Android.Content.Res.ResourceTable.ParseColor(colorString)); }

		public static readonly Color Transparent = new Color(0);
		public static readonly Color AntiqueWhite = new Color(255, 250, 235, 215);

		public override string ToString()
		{
			return "#" + ToArgb.ToString("X8");
		}
	}

	/// <summary>A font (fonts are not drawn here).</summary>
	public class Typeface : Java.Lang.Object
	{
		private Typeface()
		{
		}

		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
		{
			return new Typeface();
		}
	}

	/// <summary>A point in pixels.</summary>
	public class Point : Java.Lang.Object
	{
		public int X;
		public int Y;

		public Point()
		{
		}
	}

	/// <summary>An image of ARGB pixels.</summary>
	public class Bitmap : Java.Lang.Object
	{
		/// <summary>Pixel formats.</summary>
		public sealed class Config : Java.Lang.Object
		{
			public static readonly Config Argb8888 = new Config();
		}

		private readonly int[] pixels;

		private Bitmap(int width, int height)
		{
			Width = width;
			Height = height;
			pixels = new int[width * height];
		}

		public int Width { get; private set; }
		public int Height { get; private set; }

		public static Bitmap CreateBitmap(int width, int height, Config config)
		{
			return new Bitmap(width, height);
		}

		public int GetPixel(int x, int y) { return pixels[y * Width + x]; }

		public void SetPixels(int[] source, int offset, int stride, int x, int y, int width, int height)
		{
			for (int r = 0; r < height; r++)
			{
				for (int c = 0; c < width; c++)
				{
					pixels[(y + r) * Width + x + c] = source[offset + r * stride + c];
				}
			}
		}
	}

	/// <summary>Decodes images: any bytes give a blank 1 × 1 bitmap (images are not drawn here).</summary>
	/// <summary>A pen: its colour and width.</summary>
	public class Paint : Java.Lang.Object
	{
		/// <summary>Whether shapes are filled or outlined.</summary>
		public sealed class Style : Java.Lang.Object
		{
			public static readonly Style Stroke = new Style();
		}

		public Color Color { get; set; }

		public float StrokeWidth { get; set; }

		public void SetStyle(Style style)
		{
		}
	}

	/// <summary>What a view draws on; the device shows no pixels, so drawing leaves nothing.</summary>
	public class Canvas : Java.Lang.Object
	{
		public void DrawRect(float left, float top, float right, float bottom, Paint paint)
		{
		}
	}

	public static class BitmapFactory
	{
		public static Bitmap DecodeStream(Stream stream)
		{
			if (stream == null)
			{
				return null;
			}
			stream.CopyTo(Stream.Null);
			return Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
		}

		public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
		{
			return data == null || length == 0 ? null : Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
		}
	}
}

namespace Android.Graphics.Drawables
{
	/// <summary>Something that can be drawn (a placeholder here).</summary>
	public class Drawable : Java.Lang.Object
	{
	}

	/// <summary>A plain colour.</summary>
	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Android.Graphics.Color color)
		{
		}
	}

	/// <summary>A shape with a border (nothing drawn).</summary>
	public class GradientDrawable : Drawable
	{
		public void SetStroke(int width, Android.Graphics.Color color)
		{
		}
	}
}
