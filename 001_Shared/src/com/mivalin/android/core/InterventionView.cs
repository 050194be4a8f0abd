/*
 * Shows the active order's id and its total while it waits. Both the on-screen back button and the
 * hardware back go to the basket through the view model's GoMainView.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The order waits for a staff member to approve its intervention; back returns to the basket.
    /// </summary>
    [Activity(Label = "InterventionView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class InterventionView : BaseView<InterventionViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.intervention);
            // The order id is written once rather than bound, so it shows the id the order had
            // when the view opened. The total follows Price.
            FindViewById<TextView>(Resource.Id.orderIdTv).Text = AppManager.instance.activeOrder.id.ToString();
            this.CreateBinding(FindViewById<CurrencyTextView>(Resource.Id.mainTotalTv)).For(v => v.Text).To<InterventionViewModel>(vm => vm.Price).Apply();
            FindViewById<RelativeLayout>(Resource.Id.backBtnLayout).SetOnClickListener(new ButtonOnClickListener(OnBackPressed));
        }

        public override void OnBackPressed()
        {
            ViewModel.GoMainView.Execute();
            // Finishing after navigating takes this screen off the back stack, so going back from
            // the basket does not return here.
            Finish();
        }
    }
}
