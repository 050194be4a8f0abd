/*
 * Waiting screen shown while the view model verifies the cart. It may play an HTML animation, and
 * it adds dots to the verify text until the view model reports Finished. It opens a list of item
 * errors when the bound ShowBasketCalculationErrorPopup flag turns true, and dismissing that list
 * tells the view model to move forward. Going back cancels the view model's pending work and
 * returns to the main screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Android.Graphics;
using Android.Graphics.Drawables;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Shared;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.CrossCore;
using com.mivalin.android.core;
using com.mivalin.android.core.Http;
using Android.Webkit;

namespace com.mivalin.android.core
{
    [Activity(Label = "VerifyCartView", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class VerifyCartView : BaseView<VerifyCartViewModel>
    {
        public bool ShowBasketCalculationErrorPopup
        {
            get{ return this.ViewModel.ShowBasketCalculationErrorPopup; }
			// Only true has an effect: it opens the popup and resets the view model flag. Any
			// false written here is ignored, so the reset does not reopen the popup.
			set
			{
                if (value)
                {
                    showErrorListPopup();
                    ViewModel.ShowBasketCalculationErrorPopup = false;
                }
			}
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.verifycart_view);
            this.CreateBinding().For(ev => ev.ShowBasketCalculationErrorPopup)
          .To<VerifyCartViewModel>(vm => vm.ShowBasketCalculationErrorPopup).Apply();

            // The localized useAnimations value must parse as true or false. Only true loads the
            // animation, which is fitted to the view width with zoom and scrollbars off.
            bool animated = Boolean.Parse(LanguageUtils.LocalizedString("useAnimations"));

            if (animated)
            {
                var verifyImageView = FindViewById<WebView>(Resource.Id.verifyImageView);
                verifyImageView.Settings.LoadWithOverviewMode = true;
                verifyImageView.Settings.UseWideViewPort = true;
                verifyImageView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                verifyImageView.Settings.BuiltInZoomControls = false;
                verifyImageView.SetScrollContainer(false);
                verifyImageView.HorizontalScrollBarEnabled = false;
                verifyImageView.VerticalScrollBarEnabled = false;
                verifyImageView.LoadUrl("file:///android_asset/verify_cart.html");
            }
            animateText();
                      overrideFonts(false,null);
		}

		private async void animateText()
		{
            var systemVerifyTv = FindViewById<TextView>(Resource.Id.systemVerifyTextView);
			// A worker thread polls ViewModel.Finished every 333 ms. Each UI update adds a dot
			// until the text holds three, then resets it to the plain localized text, so the text
			// cycles through none, one, two and three dots.
			await Task.Run(() => {
				while(ViewModel.Finished == false)
				{
					RunOnUiThread(() => { 
						if(systemVerifyTv.Text.Contains("..."))
							systemVerifyTv.Text = LanguageUtils.LocalizedString("systemverify");
						else					
							systemVerifyTv.Text = systemVerifyTv.Text + ".";
					});
					Java.Lang.Thread.Sleep(333);
				}

			});
		}

        public void showErrorListPopup()
        {
            var activeOrder = AppManager.instance.activeOrder;
            var errorListOrig = activeOrder.itemErrors;
            // With no errors, no popup opens and moveForeward is not called from here.
            if (errorListOrig == null || errorListOrig.Count <= 0)
                return;

            // Copied before the order's list is cleared, so the adapter keeps the errors while the
            // same errors cannot be shown a second time.
            var errorList = new List<ItemErrorDto>(errorListOrig);
            errorListOrig.Clear();
            var dialog = VersionCheck.CreateDialog(this);
            var dialogView = LayoutInflater.Inflate(Resource.Layout.errorItemList, null);

            // Ok button
            var okButton = dialogView.FindViewById<Button>(Resource.Id.okButton);
            okButton.SetOnClickListener(new ButtonOnClickListener(() => dialog.Dismiss()));

            var adapter = new ItemErrorListAdapter(this, errorList);
            var errorListView = dialogView.FindViewById<ListView>(Resource.Id.errorOfflineListView);
			errorListView.Adapter = adapter;
			// Any dismissal, through the OK button or otherwise, clears both lists and lets the
			// view model continue.
			var dismisslistener = new DialogOnDismissListener (() => {
				errorList.Clear ();
				errorListOrig.Clear ();
				ViewModel.moveForeward ();
			});
			dialog.SetOnDismissListener (dismisslistener);

            dialog.SetView(dialogView);
            dialogView.LayoutDirection = LayoutDirection.Locale;
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog.Show();
        }

		public override void OnBackPressed() {
			// Passes each of the view model's cancellation sources to cancelToken before
			// navigating away.
			ViewModel.cancelSrcs.ForEach(ViewModel.cancelToken);
			var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();

            viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
            Finish();
        }
    }
}
