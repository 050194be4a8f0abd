using Android.App;
using Android.Content.PM;
using Cirrious.MvvmCross.Droid.Views;

namespace com.mivalin.android.checkpoint
{
	/// <summary>
	/// The launcher: creates the app's Setup and runs the app start, which opens the splash screen.
	/// </summary>
	[Activity(Label = "@string/app_name", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, Icon = "@mipmap/icon")]
	public class SplashScreen : MvxSplashScreenActivity
	{
		public SplashScreen() : base(Resource.Layout.SplashScreen)
		{
		}
	}
}
