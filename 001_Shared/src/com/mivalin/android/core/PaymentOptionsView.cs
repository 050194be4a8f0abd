/*
 * Payment choice screen that builds the shared side menu from four layout ids. Both the on-screen
 * back button and the hardware back key lead to the checkout view model.
 */
using System.Collections.Generic;
using Android.App;

using Android.Content.PM;
using Android.OS;


using Shared;
using Android.Graphics;


using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Cirrious.CrossCore;
using Android.Support.V7.Widget;
using IPaymentDevice = Com.Mivalin.Devices.Api.Interfaces.IPaymentDevice;
using Android.Runtime;
using Android.Content;
using Android.Support.V4.Widget;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.Plugins.Messenger;
using Android.Webkit;

namespace com.mivalin.android.core
{
    [Activity(Label = "PaymentOptionsView",ScreenOrientation = ScreenOrientation.Portrait)]
    public class PaymentOptionsView : MenuableActivity<PaymentOptionsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.payment_options_root_layout);

            LinkedList<int> menu = new LinkedList<int>();
            menu.AddLast(Resource.Id.scanCartLayout);
            menu.AddLast(Resource.Id.resetCartLayout);
            menu.AddLast(Resource.Id.historyLayout);
            menu.AddLast(Resource.Id.eulaLayout);

            HandleMenu(menu);

            var optionsList = FindViewById<ListView>(Resource.Id.ChooseOptionListView);
            optionsList.Adapter = new BoundListAdapter<PaymentOption>(this, Resource.Layout.payment_options_row, (row, option) =>
                row.FindViewById<TextView>(Resource.Id.paymentOptionTitle).Text = LanguageUtils.LocalizedString("paymentOption" + option.name)) { Items = ViewModel.Options };
            optionsList.ItemClick += (sender, e) => ViewModel.ChooseOption(e.Position);

            RelativeLayout backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.g2coBackBtnLayout);
            // Routes the on-screen back button through OnBackPressed so both back paths behave the
            // same.
            backBtnLayout.SetOnClickListener(new ButtonOnClickListener(() =>
            {
                OnBackPressed();
            }));
        }

        public override void OnBackPressed()
        {
            // Opens the checkout view model explicitly and then finishes, so back goes to checkout
            // rather than to the activity below in the stack.
            var dispatcher = Cirrious.CrossCore.Mvx.Resolve<Cirrious.MvvmCross.Views.IMvxViewDispatcher>();
            dispatcher.ShowViewModel(Cirrious.MvvmCross.ViewModels.MvxViewModelRequest<GoToCheckoutViewModel>.GetDefaultRequest());
            this.Finish();
        }

        protected override void GoAdminExecution()
        {
            // Unlike on the store picker, the admin menu entry here runs the view model's GoAdmin
            // command.
            this.ViewModel.GoAdmin.Execute();
        }
        
    }
}
