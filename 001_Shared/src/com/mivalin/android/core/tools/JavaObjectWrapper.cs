using System;
using Java.Lang;

namespace com.mivalin.android.core.tools
{
	/**
	 * Wrapper for a generic object of type T as a Java object
	 * */
	public class JavaObjectWrapper<T> : Java.Lang.Object
	{
		/// <summary>
		/// Carries a .NET value through APIs that only take Java objects.
		/// </summary>
		public T Obj { get; set; }
	}
}
