/*
 * Sign-in screen: the user name and password fields are bound to the view model's UserName and
 * Password. Save runs SignIn, and the exit button runs GoExit. The InvalidPassword flag is bound
 * to ShowsInvalidPassword, which shows or hides the message view.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The settings: staff sign in with user name and password; a wrong password shows its message.
    /// </summary>
    [Activity(Label = "SettingsView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsView : BaseView<SettingsViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.settings);
            var set = this.CreateBindingSet<SettingsView, SettingsViewModel>();
            set.Bind(FindViewById<EditText>(Resource.Id.userNameEditText)).For(v => v.Text).To(vm => vm.UserName);
            set.Bind(FindViewById<EditText>(Resource.Id.passwordEditText)).For(v => v.Text).To(vm => vm.Password);
            // The activity itself is the target, so InvalidPassword changes reach the screen
            // through the ShowsInvalidPassword setter.
            set.Bind(this).For(v => v.ShowsInvalidPassword).To(vm => vm.InvalidPassword);
            set.Apply();
            FindViewById(Resource.Id.saveButton).Click += (s, e) => ViewModel.SignIn.Execute();
            FindViewById(Resource.Id.exitAppBtn).Click += (s, e) => ViewModel.GoExit.Execute();
        }

        /// <summary>
        /// Has no backing field and works only on the message view's visibility. False sets Gone,
        /// not Invisible, so the message frees its space; the getter treats Invisible as hidden.
        /// </summary>
        public bool ShowsInvalidPassword
        {
            get { return FindViewById(Resource.Id.invalidPasswordTextView).Visibility == ViewStates.Visible; }
            set { FindViewById(Resource.Id.invalidPasswordTextView).Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
        }
    }
}
