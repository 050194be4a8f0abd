using System.Text;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Shared
{
	/// <summary>
	/// Signs the device in while the splash shows, and goes on to the home screen once both the
	/// sign-in and the splash time are over.
	/// </summary>
	public class SplashScreenViewModel : BaseViewModel
	{
		private bool _splashScreenComplete;
		private bool _movedForward;

		public bool SplashScreenComplete
		{
			get { return _splashScreenComplete; }
			set
			{
				_splashScreenComplete = value;
				MoveForwardsIfPossible();
			}
		}

		public Task<bool> signIn(AppUser appUser)
		{
			return GeneralAsyncLoad(Configuration.getAppUserSignInFullURL(appUser), appUser, ProcessResponse);
		}

		private void ProcessResponse(byte[] byteContent, bool silent)
		{
			string str = Encoding.UTF8.GetString(byteContent);
			AppManager.instance.appUser = JsonConvert.DeserializeObject<AppUser>(str);
		}

		/// <summary>
		/// An outdated app version asks to update: yes opens the market, no closes the app.
		/// </summary>
		public override void ReportError(SmartException exception)
		{
			if (exception.code != SmartException.IncompatibleClientVersionExceptionCode)
			{
				base.ReportError(exception);
				return;
			}
			Mvx.Resolve<ISmartPopup>().ConfirmDisplayer((update) =>
			{
				if (update)
				{
					ShowViewModel<MarketViewModel>();
				}
				else
				{
					ShowViewModel<ExitAppViewModel>();
				}
			}, exception, this);
		}

		public override void OnLoadingComplete()
		{
			base.OnLoadingComplete();
			MoveForwardsIfPossible();
		}

		private void MoveForwardsIfPossible()
		{
			InvokeOnMainThread(() =>
			{
				if (_movedForward || !SplashScreenComplete || IsLoading || AppManager.instance.appUser == null)
				{
					return;
				}
				_movedForward = true;
				Mvx.Resolve<ILocalizationUtil>().SignInCompleted();
			});
		}

		/// <summary>
		/// Switches between the local and the international language.
		/// </summary>
		public void UpdateEulaLanguageBtn()
		{
			if (LanguageUtils.GetLanguage() == "en")
			{
				LanguageUtils.SetLocalLanguage();
			}
			else
			{
				LanguageUtils.SetInternationalLanguage();
			}
		}

		public IMvxCommand GoSettings
		{
			get { return new MvxCommand(() => ShowViewModel<SettingsViewModel>()); }
		}
	}
}
