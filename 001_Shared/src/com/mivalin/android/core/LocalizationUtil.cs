using Android.Content;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared;

namespace com.mivalin.android.core
{
	/// <summary>
	/// The checkpoint app's fonts, and its home screen after the sign-in: the scan screen.
	/// </summary>
	public class LocalizationUtil : ILocalizationUtil
	{
		protected Context context;

		public LocalizationUtil(Context context)
		{
			this.context = context;
		}

		public string GetBoldFontName()
		{
			return "fonts/OpenSans-Bold.ttf";
		}

		public string GetRegularFontName()
		{
			return "fonts/OpenSans-Regular.ttf";
		}

		public void SignInCompleted()
		{
			Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
		}
	}
}
