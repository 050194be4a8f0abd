using Android.App;
using Android.Content.PM;
using Android.Widget;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The operator's menu for the chosen store: its name, address and manager, and the way to the
    /// scan screen, the active orders, the boxes and the interventions.
    /// </summary>
    [Activity(Label = "OperatorMenuView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OperatorMenuView : MenuableActivity<OperatorMenuViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.operator_menu_root);
            FindViewById<TextView>(Resource.Id.storeNameTv).Text = ViewModel.StoreName;
            FindViewById<TextView>(Resource.Id.storeAddressTv).Text = ViewModel.StoreAddress;
            FindViewById<TextView>(Resource.Id.storeManagerTv).Text = ViewModel.StoreManager;
            FindViewById(Resource.Id.mainViewNavBtn).Click += (s, e) => ViewModel.navToMainView();
            FindViewById(Resource.Id.ordersListNavBtn).Click += (s, e) => ViewModel.navToAdminDashboard();
            FindViewById(Resource.Id.checkoutStationsNavBtn).Click += (s, e) => ViewModel.navToBoxStatus();
            FindViewById(Resource.Id.interventionsNavBtn).Click += (s, e) => ViewModel.navToInterventions();
        }

        protected override void GoAdminExecution()
        {
        }
    }
}
