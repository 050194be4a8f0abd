/*
 * Start screen for a sampler. signIn posts the user to the sampler sign-in URL. Its reply sets
 * AppManager.instance.sampler, hides the loading dialog and opens the scan screen. Settings sit
 * behind a password prompt whose text goes to the admin auth URL. A non-null user in the reply
 * opens settings; otherwise the same prompt returns with a wrong-password message until the user
 * cancels or succeeds.
 */
using System;
using Cirrious.CrossCore;
using Newtonsoft.Json;
using Cirrious.MvvmCross.ViewModels;
using System.Text;
using Android.Content;
using Cirrious.CrossCore.Droid.Platform;
using System.Net.Http.Headers;
using System.Net.Http;
using Acr.UserDialogs;

namespace Shared
{
	public class GarnonoMainViewModel : BaseViewModel
	{
		public override void Start()
		{
			base.Start();
		}

		public async void signIn(User user)
		{
			// The reply is handled by ProcessResponse, which opens the scan screen.
			await GeneralAsyncLoad(Configuration.getSamplerSignInFullURL(), user, ProcessResponse);
		}


		private string _samplerName;
		public string SamplerName
		{
			get { return _samplerName; }
			set
			{
				_samplerName = value;
				RaisePropertyChanged(() => SamplerName);
			}
		}

		public void AddSampler(string samplerName)
		{

		}

		public IMvxCommand GoScan
		{
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<GarnonoScanViewModel>();
                });
            }
            set { }
		}


		public IMvxCommand GoSettings
        {
            get
            {
                return new MvxCommand(() =>
                {
					// The prompt calls SettingsPromptResult, so both a first try and a retry go
					// through the same check.
					Mvx.Resolve<ISmartPopup>().PromptDisplayer(SettingsPromptResult, new AdminEnterPasswordSmartException());
				});
            }
            set { }
		}

		private async void SettingsPromptResult(PromptResult result)
		{
			if (result.Ok)
			{
				// The password is checked by the server for the current sampler's user name; with no
				// sampler signed in there is no name, and the password is refused.
				await GeneralAsyncLoad(Configuration.getAdminAuthFullURL(AppManager.instance.sampler?.userName), result.Text, ProcessSettingsAuthResponse);
			}
		}

		private void ProcessSettingsAuthResponse(byte[] byteContent, bool silent)
		{
			string str = Encoding.UTF8.GetString(byteContent);
			// A reply that deserializes to null is treated as a refused password.
			User user = JsonConvert.DeserializeObject<User>(str);

			if (user != null)
			{
				ShowViewModel<GarnonoSettingsViewModel>();
			} else {
				// Prompts again with the same callback, so a wrong password loops back to the
				// check.
				Mvx.Resolve<ISmartPopup>().PromptDisplayer(SettingsPromptResult, new AdminWrongPasswordSmartException());
			}
		}


		private void ProcessResponse(byte[] byteContent, bool silent)
        {
			string str = Encoding.UTF8.GetString(byteContent);
			// The parsed sampler is stored before navigating, so later screens and the settings
			// check can read its user name.
			AppManager.instance.sampler = User.toObj(str);
			UserDialogs.Instance.HideLoading();
			ShowViewModel<GarnonoScanViewModel>();
        }

		public override void ReportError(SmartException exception) {
			// Every error is shown as a plain popup with no view model, skipping the base
			// handling.
			Mvx.Resolve<ISmartPopup>().PopupDisplayer(exception, null, null);
		}
	}
}
