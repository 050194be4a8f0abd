using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
	/// <summary>
	/// The app: it starts at the splash screen.
	/// </summary>
	public class App : MvxApplication
	{
		public override void Initialize()
		{
			RegisterAppStart(new iOSAppStart());
		}
	}
}
