using Android.App;
using Android.OS;
using Android.Widget;
using Cirrious.CrossCore;
using Shared;
using Android.Content.PM;
using System.Collections.Generic;

namespace com.mivalin.android.core
{
    [Activity(Label = "History", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HistoricalTransactionsView : MenuableActivity<HistoricalTransactionsViewModel>
    {
        private RelativeLayout backBtnLayout;

        /// <summary>
        /// The list of past orders binds itself to the view model as the layout is inflated; the
        /// menu hides the entries that do not apply here.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.historical_transactions_root);
            LinkedList<int> menu = new LinkedList<int>();
            menu.AddLast(Resource.Id.scanCartLayout);
            menu.AddLast(Resource.Id.resetCartLayout);
            menu.AddLast(Resource.Id.historyLayout);
            HandleMenu(menu);
        }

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
