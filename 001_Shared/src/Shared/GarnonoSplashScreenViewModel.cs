/*
 * Splash screen that opens GarnonoMainViewModel once IsLoading is false. The check runs when
 * loading completes and whenever IsSearching changes. Any reported error sets IsLoading to true,
 * so the screen does not move on by itself.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Cirrious.CrossCore.IoC;

namespace Shared
{
	public class GarnonoSplashScreenViewModel : BaseViewModel
    {
		private bool _splashScreenComplete;

		public GarnonoSplashScreenViewModel()
		{
			SplashScreenComplete = false;
			// A change to IsSearching triggers a new attempt to leave the splash screen.
			this.PropertyChanged += new PropertyChangedEventHandler((sender, args) =>
			{
				if (args.PropertyName == "IsSearching")
				{
					MoveForwardsIfPossible();
				}
			});
		}

		public bool SplashScreenComplete
		{
			get { return _splashScreenComplete; }
			set
			{
				_splashScreenComplete = value;
			}
		}

		public override void OnBaseReportError(Exception exception)
		{
			// Loading is marked as still running so that MoveForwardsIfPossible does not navigate
			// after an error.
			IsLoading = true;
			base.OnBaseReportError(exception);
		}

		public override void OnLoadingComplete()
		{
			base.OnLoadingComplete();
			MoveForwardsIfPossible();
		}

		private void MoveForwardsIfPossible()
		{
			Console.WriteLine("isloading="+IsLoading+" splashscreencomplete?="+SplashScreenComplete);
			// SplashScreenComplete is printed but does not affect whether the screen moves on.
			if (!IsLoading)
			{
				ShowViewModel<GarnonoMainViewModel>();
			}
		}

		public void signIn(AppUser appUser)
		{
			// The URL is built from the AppUser itself, and the same object is sent as the request
			// body.
			AsyncLoad(Configuration.getAppUserSignInFullURL(appUser), appUser);
		}
		private async void AsyncLoad(string url, AppUser user) {
			await GeneralAsyncLoad(url, user, ProcessResponse);
		}
		public void GoSignIn()
		{
			ShowViewModel<GarnonoMainViewModel>();
		}

		private void ProcessResponse(byte[] byteContent, bool silent)
		{
			string str = Encoding.UTF8.GetString(byteContent);
			// Only stores the user. Moving on depends on the loading-complete callback.
			AppManager.instance.appUser = JsonConvert.DeserializeObject<AppUser>(str);
		}

		public override void ReportError(SmartException exception)
		{
			// IsLoading is set before the dialog, so none of the triggers navigates while the user
			// decides.
			IsLoading = true;
			InvokeOnMainThread(async () =>
			{
				var tcs = new TaskCompletionSource<bool>();
				// Only an outdated client version gets a prompt here: accepting goes to the market
				// screen, declining exits; other errors are reported as usual, with loading still set.
				if (exception.code == SmartException.IncompatibleClientVersionExceptionCode)
				{
					bool answer = await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
					{
						Message = "האם לעדכן כעת?",
						Title = "גירסא לא עדכנית",
						CancelText = "ביטול",
						OkText = "אישור"
					});
					tcs.TrySetResult(answer);
					if (answer)
					{
						ShowViewModel<GarnonoMarketViewModel>();
					}
					else
					{
						ShowViewModel<ExitAppViewModel>();
					}
				}
				else
				{
					base.ReportError(exception);
				}

			});
		}
	}
}
