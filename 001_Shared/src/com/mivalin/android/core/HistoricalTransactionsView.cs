using Android.App;
using Android.OS;
using Android.Widget;
using Cirrious.CrossCore;
using Shared;
using Android.Content.PM;

namespace com.mivalin.android.core
{
    [Activity(Label = "History", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HistoricalTransactionsView : MenuableActivity<HistoricalTransactionsViewModel>
    {
        private RelativeLayout backBtnLayout;

        /// <summary>
        /// Leaving history signals sign-in completion to the localizer before the activity closes.
        /// </summary>
        public override void OnBackPressed ()
        {
            var localizer = Mvx.Resolve<ILocalizationUtil>();
            localizer.SignInCompleted();
            Finish();
        }

        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }
    }
}
