// Stand-in of Java.Lang (Object, Thread, Throwable and Exception, boxed values) of
// Mono.Android: plain .NET objects on this device.
using System;
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>The base of every Java-side object; here a plain .NET object.</summary>
	public class Object : IJavaObject, IDisposable
	{
		public Object()
		{
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public static implicit operator Object(string value)
		{
			return value == null ? null : new String(value);
		}

		public static implicit operator Object(int value)
		{
			return new Integer(value);
		}

		public static implicit operator Object(long value)
		{
			return new Long(value);
		}
	}

	/// <summary>A boxed value.</summary>
	public abstract class Boxed<T> : Object
	{
		public readonly T Value;

		protected Boxed(T value)
		{
			Value = value;
		}

		public override string ToString()
		{
			return Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
		}

		public override bool Equals(object obj)
		{
			var other = obj as Boxed<T>;
			return other != null && Equals(Value, other.Value);
		}

		public override int GetHashCode()
		{
			return Value == null ? 0 : Value.GetHashCode();
		}
	}

	/// <summary>java.lang.String.</summary>
	public sealed class String : Boxed<string>
	{
		public String(string value) : base(value) { }
	}

	/// <summary>java.lang.Integer.</summary>
	public sealed class Integer : Boxed<int>
	{
		public Integer(int value) : base(value) { }
	}

	/// <summary>java.lang.Long.</summary>
	public sealed class Long : Boxed<long>
	{
		public Long(long value) : base(value) { }
		public Long(string value) : base(long.Parse(value, System.Globalization.CultureInfo.InvariantCulture)) { }
	}

	/// <summary>java.lang.Boolean.</summary>
	public sealed class Boolean : Boxed<bool>
	{
		public Boolean(bool value) : base(value) { }
	}

	/// <summary>java.lang.Thread: Sleep waits on the device's virtual clock.</summary>
	public class Thread : Object
	{
		/// <summary>Sleeps for millis of the device's time (the clock that the device's "wait" moves).</summary>
		public static void Sleep(long millis)
		{
			var looper = Android.OS.Looper.MainLooper;
			if (looper.IsCurrentThread)
			{
				return;
			}
			looper.SleepVirtual(millis);
		}
	}

	/// <summary>java.lang.Throwable.</summary>
	public class Throwable : System.Exception, IJavaObject
	{
		public Throwable() { }
		public Throwable(string message) : base(message) { }

		public void Dispose()
		{
		}
	}

	/// <summary>java.lang.Exception.</summary>
	public class Exception : Throwable
	{
		public Exception(string message) : base(message) { }
	}

	/// <summary>java.lang.RuntimeException.</summary>
	public class RuntimeException : Exception
	{
		public RuntimeException(string message) : base(message) { }
	}

	/// <summary>java.lang.OutOfMemoryError.</summary>
	public class OutOfMemoryError : Throwable
	{
	}
}
