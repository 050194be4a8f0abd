/*
 * Runs the portrait screen for EwpsAndGuessViewModel. Once the view model is set, it inflates the
 * layout and wires the settings logo, the back-to-shopping label, the optional push-to-POS button,
 * a bold heading font, the curtain menu and two bound price labels. The hardware back key runs the
 * view model's GoCheckout command. The back-to-shopping label opens MainViewModel through the view
 * dispatcher. Both paths finish this activity. The charger listener is subscribed in OnResume and
 * removed in OnPause, so only a screen in the foreground reacts to it.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Views;
using Shared;
using Android.Views.InputMethods;
using Acr.UserDialogs;
using Android.Util;
using Android.Content.PM;
using Android.Graphics;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Binding.BindingContext;


namespace com.mivalin.android.core
{
    [Activity(Label = "EwpsAndGuessView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EwpsAndGuessView : MenuableActivity<EwpsAndGuessViewModel>, View.IOnTouchListener
    {
        TextView navBackLargeTv;

        /// <summary>
        /// Every FindViewById call below depends on SetContentView having run first. The layout
        /// must therefore stay the first step after the base call.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.ewpsAndGuess_root_view);

            var logo = FindViewById<ImageView>(Resource.Id.settingsLogo); // open settings
            // The activity itself is passed as the touch listener, so logo touches reach this
            // activity's OnTouch handling.
            logo.SetOnTouchListener(this);

            overrideFonts(false, null);
            navBackLargeTv = FindViewById<TextView>(Resource.Id.navBackLargeTv); // go back to shopping
            // Clicking runs returnToShoppingList, which leaves this screen for the main shopping
            // view.
            navBackLargeTv.SetOnClickListener(new ButtonOnClickListener(returnToShoppingList));

            var addItemImage = FindViewById<TextView>(Resource.Id.addItemTv);
            var ewpsPrice = FindViewById<TextView>(Resource.Id.addItemTv);


            // The button is only ever made visible here and never hidden. When neither condition
            // holds, the layout's own default visibility applies.
            Settings settings = AppManager.instance.settings;
            //Scenario - if user is admin, or an operator after a completed rescan, user could push to POS
            if (settings.IsAdmin || (settings.IsOperator && settings.IsRescanComplete))
            {
                // show the 'push to POS' button
                FindViewById<ImageView>(Resource.Id.pushToPosBtn).Visibility = ViewStates.Visible;
            }

            // Guess font type
            TextView guessYourEwps = FindViewById<TextView>(Resource.Id.textView2);
            ILocalizationUtil localizationUtil = Mvx.Resolve<ILocalizationUtil>();
            // The font file name comes from ILocalizationUtil and is loaded from the app's assets,
            // so it is whatever that service returns.
            guessYourEwps.Typeface = Typeface.CreateFromAsset(Assets, localizationUtil.GetBoldFontName());


            // The ids are handed to HandleMenu in insertion order, which a LinkedList keeps.
            LinkedList<int> buttonsAvailableInCurtain = new LinkedList<int>();
            //add the buttons you want to add to the curtain
            buttonsAvailableInCurtain.AddLast(Resource.Id.scanCartLayout);
            buttonsAvailableInCurtain.AddLast(Resource.Id.resetCartLayout);
            buttonsAvailableInCurtain.AddLast(Resource.Id.languageLayout);
            buttonsAvailableInCurtain.AddLast(Resource.Id.historyLayout);
            buttonsAvailableInCurtain.AddLast(Resource.Id.eulaLayout);
            HandleMenu(buttonsAvailableInCurtain);

            bindTotals();
        }

        /// <summary>
        /// Showing MainViewModel and then calling Finish keeps this screen off the back stack.
        /// </summary>
        private void returnToShoppingList()
        {
            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
            this.Finish();
        }

        /// <summary>
        /// The base method is not called, so the default back behaviour is replaced. The GoCheckout
        /// command runs first, then the activity closes.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.GoCheckout.Execute();
            this.Finish();
        }



        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // When Charger powered in the user should return to the splash\admin screen
            IChargerListener chargerListener = Mvx.Resolve<IChargerListener>();
            // This subscription is paired with the removal in OnPause. Without that pairing, each
            // resume would add another handler, and a paused screen would still return to splash.
            chargerListener.OnEntered += ViewModel.ReturnToSplash;
        }

        protected override void OnPause()
        {
            base.OnPause();

            // When Charger powered in the user should return to the splash\admin screen
            IChargerListener chargerListener = Mvx.Resolve<IChargerListener>();
            chargerListener.OnEntered -= ViewModel.ReturnToSplash;
        }

        protected override void GoAdminExecution()
        {
            this.ViewModel.GoAdmin.Execute();
        }

        #region Bindings 
        /// <summary>
        /// Two separate binding sets are created and applied. Price feeds the VAT-included label
        /// and TotalGrossPrice feeds the VAT-excluded label, so both labels follow the view model's
        /// changes.
        /// </summary>
        private void bindTotals()
        {
            var lblTotalVatToPayAmount = FindViewById<CurrencyTextView>(Resource.Id.totalVatIncludedTextView);
            var bindingSet = this.CreateBindingSet<EwpsAndGuessView, EwpsAndGuessViewModel>();
            bindingSet.Bind(lblTotalVatToPayAmount).For(rc => rc.Text).To(vm => vm.Price);
            bindingSet.Apply();

            var lblTotalNoVatToPayAmount = FindViewById<CurrencyTextView>(Resource.Id.totalVatExcludedTextView);
            var bindingSet2 = this.CreateBindingSet<EwpsAndGuessView, EwpsAndGuessViewModel>();
            bindingSet2.Bind(lblTotalNoVatToPayAmount).For(rc => rc.Text).To(vm => vm.TotalGrossPrice);
            bindingSet2.Apply();
        }        
        #endregion
    }
}
