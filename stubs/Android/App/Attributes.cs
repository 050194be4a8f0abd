// Stand-in of Mono.Android's manifest attributes: [Activity], [Service].
using System;
using Android.Content.PM;

namespace Android.App
{
	/// <summary>Declares an activity of the manifest; MainLauncher marks the one the launcher starts.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	/// <summary>Declares a service of the manifest.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ServiceAttribute : Attribute
	{
		public string Permission { get; set; }
	}
}

namespace Android.Annotation
{
	/// <summary>Marks code for an API level and above (kept, not checked).</summary>
	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class TargetApiAttribute : System.Attribute
	{
		public int Value { get; set; }
	}
}
