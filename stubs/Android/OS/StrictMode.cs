// Stand-in of Android.OS.StrictMode: a VM policy is taken; nothing here checks it.
namespace Android.OS
{
	/// <summary>The thread and VM policies of the process.</summary>
	public static class StrictMode
	{
		public static void SetVmPolicy(VmPolicy policy)
		{
		}

		/// <summary>A VM policy (an empty one: no checks).</summary>
		public sealed class VmPolicy : Java.Lang.Object
		{
			/// <summary>Builds a VM policy.</summary>
			public sealed class Builder : Java.Lang.Object
			{
				public VmPolicy Build()
				{
					return new VmPolicy();
				}
			}
		}
	}
}
