// Stand-in of Mono.Android's manifest attributes: [Activity], [Application], [Service].
using System;
using Android.Content.PM;
using Android.Views;

namespace Android.App
{
	/// <summary>How an activity is launched.</summary>
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3
	}

	/// <summary>Declares an activity of the manifest; MainLauncher marks the one the launcher starts.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public string Name { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public bool Exported { get; set; }
		public bool HardwareAccelerated { get; set; }
	}

	/// <summary>Declares the application of the manifest.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public string Name { get; set; }
		public bool HardwareAccelerated { get; set; }
	}

	/// <summary>Declares a service of the manifest.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ServiceAttribute : Attribute
	{
		public string Name { get; set; }
		public string Permission { get; set; }
		public bool Exported { get; set; }
		public bool Enabled { get; set; }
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
