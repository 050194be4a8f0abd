/*
 * Shows an error screen with the localized form of the view model's error text. If localizing
 * leaves the text unchanged, it shows the generic internalError message instead. It then wires the
 * shared side menu with the scan cart, reset cart, history and EULA entries hidden. The admin
 * gesture is sent to the view model's GoAdmin command.
 */
namespace com.mivalin.android.core {

    using Android.App;

    using Shared;
    using System.Collections.Generic;
    using Android.Webkit;
    using Android.Widget;

    [Activity(Label = "ErrorStatusView", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    class ErrorStatusView : MenuableActivity<ErrorStatusViewModel> {
        protected override void OnViewModelSet() {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.errorStatusLandingRootView);
            overrideFonts(false, null);
            TextView errorTextView = (TextView)FindViewById(Resource.Id.errorTextView);
            string errorText = ViewModel.ErrorText;
            string localizedErrorText = LanguageUtils.LocalizedString(ViewModel.ErrorText);
            // Equal strings are taken to mean the key has no translation, so the raw key is never
            // shown to the user.
            if (errorText.Equals(localizedErrorText)) {
                errorText = LanguageUtils.LocalizedString("internalError");
            } else {
                errorText = localizedErrorText;
            }
            errorTextView.Text = errorText;

            LinkedList<int> hideMenuLayouts = new LinkedList<int>();
            hideMenuLayouts.AddLast(Resource.Id.scanCartLayout);
            hideMenuLayouts.AddLast(Resource.Id.resetCartLayout);
            hideMenuLayouts.AddLast(Resource.Id.historyLayout);
            hideMenuLayouts.AddLast(Resource.Id.eulaLayout);
            HandleMenu(hideMenuLayouts);
        }

        protected override void GoAdminExecution() {
            ViewModel.GoAdmin.Execute();
        }
    }
}
