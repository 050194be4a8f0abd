// Stand-in of Android.Util: attribute sets from layout XML, display metrics, units and Log.
using System.Collections.Generic;

namespace Android.Util
{
	/// <summary>The attributes of one element of a layout XML.</summary>
	public interface IAttributeSet : Android.Runtime.IJavaObject
	{
		/// <summary>The value of an attribute by its local name (the namespace is ignored), or null.</summary>
		string GetAttributeValue(string namespaceUri, string name);
	}

	/// <summary>Attributes by local name, in the order they were written.</summary>
	public class AttributeSet : Java.Lang.Object, IAttributeSet
	{
		private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

		public void Add(string name, string value)
		{
			items.Add(new KeyValuePair<string, string>(name, value));
		}

		public string GetAttributeValue(string namespaceUri, string name)
		{
			foreach (var p in items)
			{
				if (p.Key == name)
				{
					return p.Value;
				}
			}
			return null;
		}
	}

	/// <summary>The device's display: 1080 × 1920 pixels, portrait, density 2.75 (440 dpi).</summary>
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density = 2.75f;
		public float ScaledDensity = 2.75f;
		public int WidthPixels = 1080;
		public int HeightPixels = 1920;
		public float Xdpi = 440f;
	}

	/// <summary>Units of a dimension.</summary>
	public enum ComplexUnitType
	{
		Dip = 1,
		Sp = 2,
		Pt = 3,
		In = 4,
		Mm = 5
	}

	/// <summary>Unit conversions.</summary>
	public class TypedValue : Java.Lang.Object
	{
		public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit)
			{
				case ComplexUnitType.Dip: return value * metrics.Density;
				case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
				case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
				case ComplexUnitType.In: return value * metrics.Xdpi;
				case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
				default: return value;
			}
		}
	}

	/// <summary>The system log: written to standard error.</summary>
	public static class Log
	{
	}
}
