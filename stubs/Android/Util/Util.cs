// Stand-in of Android.Util: attribute sets from layout XML, display metrics, units and Log.
using System;
using System.Collections.Generic;

namespace Android.Util
{
	/// <summary>The attributes of one element of a layout XML.</summary>
	public interface IAttributeSet : Android.Runtime.IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName(int index);
		string GetAttributeValue(int index);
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

		public int AttributeCount
		{
			get { return items.Count; }
		}

		public string GetAttributeName(int index)
		{
			return items[index].Key;
		}

		public string GetAttributeValue(int index)
		{
			return items[index].Value;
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
		public int DensityDpi = 440;
		public float ScaledDensity = 2.75f;
		public int WidthPixels = 1080;
		public int HeightPixels = 1920;
		public float Xdpi = 440f;
		public float Ydpi = 440f;
	}

	/// <summary>Units of a dimension.</summary>
	public enum ComplexUnitType
	{
		Px = 0,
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
		public static int Debug(string tag, string msg) { return Write("D", tag, msg); }
		public static int Info(string tag, string msg) { return Write("I", tag, msg); }
		public static int Error(string tag, string msg) { return Write("E", tag, msg); }

		private static int Write(string level, string tag, string msg)
		{
			if (Environment.GetEnvironmentVariable("DEVICE_LOG") != null)
			{
				Console.Error.WriteLine(level + "/" + tag + ": " + msg);
			}
			return 0;
		}
	}
}
