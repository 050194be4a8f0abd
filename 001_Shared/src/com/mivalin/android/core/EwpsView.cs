/*
 * Runs the portrait screen for EwpsViewModel, set up the same way as the guess screen. The rewards
 * counter is filled once from Commons.GetReductedPrice and is not bound. The on-screen back layout
 * and the hardware back key both open GoToCheckoutViewModel through the view dispatcher. The nav
 * label opens MainViewModel instead. Each of these paths finishes the activity.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Shared;
using Android.Util;
using Android.Content.PM;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.Graphics;
using Acr.UserDialogs;


namespace com.mivalin.android.core
{
    [Activity(Label = "EwpsView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EwpsView : MenuableActivity<EwpsViewModel>, View.IOnTouchListener
    { 
        private RelativeLayout backBtnLayout;
        TextView navBackLargeTv;
        private CurrencyTextView rewardsCounterTextView;
        //ewps page
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // The layout has to be set before the FindViewById lookups that follow.
            SetContentView(Resource.Layout.ewps_root_view);
            FindViewById<ImageView>(Resource.Id.settingsLogo).SetOnTouchListener(this);
            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.backBtnLayout);
            // Routing the on-screen back layout to OnBackPressed makes it behave exactly like the
            // hardware back key.
            backBtnLayout.SetOnClickListener(new ButtonOnClickListener(OnBackPressed));
            navBackLargeTv = FindViewById<TextView>(Resource.Id.navBackLargeTv);
            navBackLargeTv.SetOnClickListener(new ButtonOnClickListener(returnToShoppingList));
            rewardsCounterTextView = FindViewById<CurrencyTextView>(Resource.Id.rewardsCounterTextView);
            // The text is assigned a single time at creation and has no binding. It only changes
            // if something else sets it while the screen is open.
            rewardsCounterTextView.Text = Commons.GetReductedPrice();
            // The same five curtain entries are passed in array order, which the LinkedList
            // constructor keeps.
            HandleMenu(new LinkedList<int>(new[] { Resource.Id.scanCartLayout, Resource.Id.resetCartLayout, Resource.Id.languageLayout, Resource.Id.historyLayout, Resource.Id.eulaLayout }));
            bindTotals();
        }

        /// <summary>
        /// This replaces the default back behaviour without calling base. It navigates straight to
        /// checkout through the dispatcher rather than through a view model command.
        /// </summary>
        public override void OnBackPressed()
        {
            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            viewDispatcher.ShowViewModel(MvxViewModelRequest<GoToCheckoutViewModel>.GetDefaultRequest());
            this.Finish();
        }

        private void returnToShoppingList()
        {
            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());

            this.Finish();
        }

        protected override void GoAdminExecution()
        {
            this.ViewModel.GoAdmin.Execute();
        }

        #region Bindings 
        /// <summary>
        /// Each label gets its own applied binding set. Price drives the VAT-included label and
        /// TotalGrossPrice drives the VAT-excluded label.
        /// </summary>
        private void bindTotals()
        {
            var lblTotalVatToPayAmount = FindViewById<CurrencyTextView>(Resource.Id.totalVatIncludedTextView);
            var bindingSet = this.CreateBindingSet<EwpsView, EwpsViewModel>();
            bindingSet.Bind(lblTotalVatToPayAmount).For(rc => rc.Text).To(vm => vm.Price);
            bindingSet.Apply();

            var lblTotalNoVatToPayAmount = FindViewById<CurrencyTextView>(Resource.Id.totalVatExcludedTextView);
            var bindingSet2 = this.CreateBindingSet<EwpsView, EwpsViewModel>();
            bindingSet2.Bind(lblTotalNoVatToPayAmount).For(rc => rc.Text).To(vm => vm.TotalGrossPrice);
            bindingSet2.Apply();
        }
        #endregion




        protected override void OnResume()
        {
            base.OnResume();

            // When Charger powered in the user should return to the splash\admin screen
            IChargerListener chargerListener = Mvx.Resolve<IChargerListener>();
            // The handler is added on resume and removed in OnPause, so only the visible screen
            // returns to splash when the charger event fires.
            chargerListener.OnEntered += ViewModel.ReturnToSplash;
        }

        protected override void OnPause()
        {
            base.OnPause();

            // When Charger powered in the user should return to the splash\admin screen
            IChargerListener chargerListener = Mvx.Resolve<IChargerListener>();
            chargerListener.OnEntered -= ViewModel.ReturnToSplash;
        }
    }
}
