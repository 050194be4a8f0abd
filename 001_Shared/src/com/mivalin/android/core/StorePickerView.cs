/*
 * Lets staff filter and pick a store. Typed text goes into the view model's search string on every
 * change, and backing out signs the operator out.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Shared;
using Android.Text;
using Android.Views;
using Android.Support.V4.Widget;

using Android.Content.PM;
using Android.Runtime;
using Android.Content;

namespace com.mivalin.android.core
{
    [Activity(Label = "StorePickerView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StorePickerView : MenuableActivity<OperatorStorePickerViewModel>
    {
        private RelativeLayout backBtnLayout;
        private EditText searchView;

        /// <summary>
        /// Fires on each keystroke, so the view model always receives the whole current text.
        /// </summary>
        private void search(object sender, TextChangedEventArgs e)
        {
            ViewModel.SearchString = e.Text.ToString();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Handlers are attached here and removed in OnPause, so each resume and pause pair
            // adds and removes exactly one handler of each kind.
            searchView.TextChanged += search;
            searchView.EditorAction += CloseKeyboardOnDonePressed;
        }

        protected override void OnPause()
        {
            base.OnPause();
            searchView.TextChanged -= search;
            searchView.EditorAction -= CloseKeyboardOnDonePressed;
        }


        /// <summary>
        /// Clears authentication and the operator before closing, so the app is left signed out.
        /// </summary>
        public override void OnBackPressed()
        {
                AppManager.instance.settings.IsAuthenticated = false;
                AppManager.instance.settings.Operator = null;
                ILocalizationUtil loc = Cirrious.CrossCore.Mvx.Resolve<ILocalizationUtil>();
                loc.SignInCompleted();
            this.Finish();
                
        }

        /// <summary>
        /// Left empty, so the admin entry of the shared menu does nothing on this screen.
        /// </summary>
        protected override void GoAdminExecution()
        {

        }

        
    }
}
