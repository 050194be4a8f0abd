using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
	/// <summary>
	/// The settings, where staff sign in: the backend answers the user name and password with the
	/// staff member, whose roles make them admin or operator, or with nothing for a wrong password.
	/// </summary>
	public class SettingsViewModel : BaseViewModel
	{
		private bool _invalidPassword;

		public string UserName { get; set; }

		public string Password { get; set; }

		/// <summary>True after a sign-in with a wrong password.</summary>
		public bool InvalidPassword
		{
			get { return _invalidPassword; }
			set
			{
				_invalidPassword = value;
				RaisePropertyChanged(() => InvalidPassword);
			}
		}

		public IMvxCommand SignIn
		{
			get { return new MvxCommand(async () => await GeneralAsyncLoad(Configuration.getAdminAuthFullURL(UserName), Password ?? "", ProcessSignIn)); }
		}

		public IMvxCommand GoExit
		{
			get { return new MvxCommand(() => ShowViewModel<ExitAppViewModel>()); }
		}

		private void ProcessSignIn(byte[] byteContent, bool silent)
		{
			var user = User.toObj(System.Text.Encoding.UTF8.GetString(byteContent));
			InvokeOnMainThread(() =>
			{
				InvalidPassword = user == null;
				if (user == null)
				{
					return;
				}
				var settings = AppManager.instance.settings;
				settings.Operator = user;
				settings.operatorName = user.name;
				settings.IsAuthenticated = true;
				ShowViewModel<OperatorStorePickerViewModel>();
			});
		}
	}
}
