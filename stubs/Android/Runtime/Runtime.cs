// Stand-in of Mono.Android's Android.Runtime bits: Register, GeneratedEnum, Preserve, the JNI
// handle types and JavaCast (a plain cast on this device).
using System;

namespace Android.Runtime
{
	/// <summary>An object that lives on the Java side; here every object is a .NET object.</summary>
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>What a wrapper does with a JNI handle that it is given.</summary>
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2
	}

	/// <summary>Names the Java type or member that a .NET one binds (kept for the reader only).</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; }
		public string Name { get; private set; }
	}

	/// <summary>Marks an int that the binding generator turned into an enum.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	/// <summary>Keeps a member from the linker (nothing to keep here).</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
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
