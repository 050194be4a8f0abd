/*
 * Shows the dialogs requested through IPopupSource using Acr.UserDialogs. The constructor resolves
 * the source from the MvvmCross container and attaches alert, prompt and confirm handlers; it
 * attaches no toast handler. For alerts and confirms a view model's OkPressedOnSmartPopup flag is
 * cleared when a dialog opens and set again when it closes. While it is false, a second request
 * for the same view model is dropped. Messages come from localized Title_ and Description_ keys
 * built from the exception code.
 */
using System;
using Acr.UserDialogs;
using System.Threading.Tasks;
using Cirrious.CrossCore;

namespace Shared
{
    public class SmartPopup
    {
        public SmartPopup(IUserDialogs userDialog)
        {
            var source = Mvx.Resolve<IPopupSource>();

            source.PopupReported += (object sender, PopupEventArgs args) =>
                {
                    this.Show(args.smartException, args.ViewModel, userDialog,args.Action);
                };
            
            source.PromptReported += async(object sender, PopupEventArgs args) =>
            {
                await this.Prompt(args.Action,args.smartException, userDialog);   
            };

            source.ConfirmReported += async(object sender, PopupEventArgs args) =>
                {
                    await this.Confirm(args.ConfirmAction, args.smartException, args.OkText, args.CancelText, userDialog, args.ViewModel);
                };

        }

        /// <summary>
        /// Passes null dialogs, so each handler falls back to UserDialogs.Instance when it runs.
        /// </summary>
        public SmartPopup():this(null){
            
        }

        async void Show (SmartException exception, BaseViewModel viewModel, IUserDialogs userDialog, Action<PromptResult> action)
        {
			// IsLoading is set to true even when the request is then dropped.
			if (viewModel != null) {
                viewModel.IsLoading = true;
                if (!viewModel.OkPressedOnSmartPopup)
                {
                    viewModel.IsLoading = true;
                    return;
                }
                else
                    viewModel.OkPressedOnSmartPopup = false;
            }

            if (userDialog == null)
                userDialog = UserDialogs.Instance;

			await userDialog.AlertAsync (new CustomAlertConfig () {
				Message = getMessage(exception.code),
				Config = new SmartConfig(exception,()=>
				{
					if (viewModel!= null) {
						viewModel.IsLoading = false;
						viewModel.OkPressedOnSmartPopup = true;
						action?.Invoke (null);
                    }
                })
            });

			// After the alert closes, clears loading, sets the flag again and calls the action
			// with null. With no view model the action is not called here.
			if (viewModel != null)
			{
				viewModel.IsLoading = false;
				viewModel.OkPressedOnSmartPopup = true;
				action?.Invoke(null);
			}
		}

		async Task<bool> Prompt (Action<PromptResult> action, SmartException exception, IUserDialogs userDialog)
		{
			if (userDialog == null)
				userDialog = UserDialogs.Instance;

			// Numeric password entry whose message is only the Title_ text, with no description.
			var result = await userDialog.PromptAsync (new CustomPromptConfig () { 
				InputType = InputType.NumericPassword,
				Message = LanguageUtils.LocalizedString("Title_" + exception.code),
				Config = new SmartConfig(exception, action)
			});

			// action is called without a null check, so a prompt request needs one.
			action.Invoke (result);
			return true;
		}

        async Task<bool> Confirm(Action<bool> action, SmartException exception,string okText,string cancelText, IUserDialogs userDialog,BaseViewModel viewModel)
        {
            if (viewModel != null){
                viewModel.IsLoading = true;
                if (!viewModel.OkPressedOnSmartPopup)
                {
                    viewModel.IsLoading = true;
                    return false;
                }
                else
                    viewModel.OkPressedOnSmartPopup = false;
            }

            // Null or empty button texts fall back to the localized okBtn and cancel strings.
            okText = String.IsNullOrEmpty(okText)?LanguageUtils.LocalizedString("okBtn"):okText; 
            cancelText = String.IsNullOrEmpty(cancelText)?LanguageUtils.LocalizedString("cancel"):cancelText;

            if (userDialog == null)
                userDialog = UserDialogs.Instance;

            var result = await userDialog.ConfirmAsync(new CustomConfirmConfig()
                {
                    Message = getMessage(exception.code),
                    OkText = okText,
                    CancelText = cancelText,
                    Config = new SmartConfig(exception,okText,cancelText,(bool confirmed )=> 
                        { 
                            if (viewModel != null)
                            {
                                viewModel.IsLoading = false;
                                viewModel.OkPressedOnSmartPopup = true;
                                action?.Invoke(confirmed);
                            }
                        })
                });

            // Passes true for OK and false for cancel.
            action.Invoke(result);
            return true;
        }

		/// <summary>
		/// For code 42 the title comes from Title_42. When the Description_42 lookup returns its
		/// own key it counts as missing and is left out; otherwise it follows the title after a
		/// blank line.
		/// </summary>
		private string getMessage(int code ){
			var title = LanguageUtils.LocalizedString("Title_" + code);
			var description =  "\n\n"+LanguageUtils.LocalizedString("Description_" + code);
			if (description == "\n\nDescription_" + code) {
				description = "";
			}
			return title+description;
		}

    }
}
