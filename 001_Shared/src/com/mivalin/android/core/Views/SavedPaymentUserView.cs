using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Shared;

namespace com.mivalin.android.core.Views
{
    /// <summary>
    /// Paying with the user's saved card: swiping the pay button (SwipeButton) pays through the
    /// view model; another card opens the card form; the back layout goes back.
    /// </summary>
    [Activity(Label = "SavedPaymentUserView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SavedPaymentUserView : MenuableActivity<SavedPaymentUserViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.saved_user_root_payment);
            overrideFonts(false);
            FindViewById<CurrencyTextView>(Resource.Id.mainTotalTv).Text = ViewModel.Price.ToString();
            FindViewById<Button>(Resource.Id.useDifferentCardBtn).Click += (s, e) => ViewModel.UseDifferentCard();
            FindViewById<RelativeLayout>(Resource.Id.backBtnLayout).Click += (s, e) => OnBackPressed();
            HandleMenu(new LinkedList<int>(new[] { Resource.Id.scanCartLayout, Resource.Id.historyLayout, Resource.Id.eulaLayout }));
        }

        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }
    }
}
