// Stand-in of Mono.Android's Android.Runtime bits: GeneratedEnum, the JNI handle types and
// JavaCast (a plain cast on this device).
using System;

namespace Android.Runtime
{
	/// <summary>An object that lives on the Java side; here every object is a .NET object.</summary>
	public interface IJavaObject : IDisposable
	{
	}

	/// <summary>What a wrapper does with a JNI handle that it is given.</summary>
	public enum JniHandleOwnership
	{
	}

	/// <summary>Marks an int that the binding generator turned into an enum.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	/// <summary>JavaCast: a checked cast on this device.</summary>
	public static class Extensions
	{
		public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
		{
			return instance == null ? null : (TResult)(object)instance;
		}
	}
}
