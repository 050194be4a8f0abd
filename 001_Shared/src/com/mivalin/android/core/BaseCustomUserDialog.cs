/*
 * Replaces the library's alert, confirm and prompt dialogs with layouts and button drawables that
 * subclasses choose through the six abstract resource getters. Each of the three overrides follows
 * the same path. It resolves the current top activity from MvvmCross, creates the dialog through
 * VersionCheck.CreateDialog and inflates the subclass layout. It then fills the title and
 * description from the config's Config object, wires the buttons, styles them by ExceptionLevel in
 * handleDialogType, hides an empty description, makes the window background transparent and shows
 * the dialog. The shown dialog is returned as the IDisposable the caller holds, and Prompt also
 * raises the keyboard through DialogOnShowListener.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Shared;
using Cirrious.CrossCore;
using System.Threading.Tasks;
using Android.Views.InputMethods;

namespace com.mivalin.android.core
{
    public abstract class BaseCustomUserDialog : UserDialogsImpl
    {
        /// <summary>
        /// The alert layout must contain the views Alert looks up: titleTextView,
        /// descriptionTextView, dialogOkButton and dialogImageView.
        /// </summary>
        protected abstract int GetAlertContentViewResource();
        /// <summary>
        /// The confirm layout needs dialogTitle, dialogMessageText, dialogOkButton,
        /// dialogCancelButton and dialogImageView, and the prompt layout needs those plus the
        /// password edit text; a missing id makes FindViewById return null and the assignment after
        /// it throws.
        /// </summary>
        protected abstract int GetConfirmContentViewResource();
        protected abstract int GetPromptContentViewResource();

        /// <summary>
        /// Drawable ids for the OK button's background, picked in handleDialogType from the
        /// config's ExceptionLevel.
        /// </summary>
        protected abstract int GetErrorButtonBackgroundResource();
        protected abstract int GetInfoButtonBackgroundResource();
        protected abstract int GetWarningButtonBackgroundResource();

        /// <summary>
        /// The overrides below take their activity from MvvmCross's IMvxAndroidCurrentTopActivity,
        /// not from the function handed to the base constructor.
        /// </summary>
        public BaseCustomUserDialog() : base(null) { }
        public BaseCustomUserDialog(Func<Activity> getTopActivity) : base(getTopActivity) { }

        /// <summary>
        /// Runs an action 250 ms after a dialog is shown, on a thread-pool thread, so the action
        /// must post any view work back to the UI thread itself, as Prompt does with RunOnUiThread.
        /// </summary>
        private class DialogOnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
        {
            private Action OnShowAction;

            public DialogOnShowListener(Action onShow)
            {
                OnShowAction = onShow;
            }

            public async void OnShow(IDialogInterface dialog)
            {
                await invokeOnShow();
            }

            private async Task invokeOnShow()
            {
                await Task.Run(() =>
                {
                    Thread.Sleep(250);
                    // A null action makes the listener do nothing after the delay.
                    if (OnShowAction == null)
                    {
                        return;
                    }
                    OnShowAction();
                });
            }
        }

		/// <summary>
		/// config must be a CustomAlertConfig; any other AlertConfig makes customConfig null, and
		/// the first Config access throws.
		/// </summary>
		public override IDisposable Alert(AlertConfig config)
        {
            
            var customConfig = config as CustomAlertConfig;

            var topActivityProvider = Cirrious.CrossCore.Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>();
            var activity = topActivityProvider.Activity;
            
            var dialog = GenerateAlertDialog(activity);

            var alertContentViewResource = GetAlertContentViewResource();
            var contentView = activity.LayoutInflater.Inflate(alertContentViewResource, null, false);


            var titleTextView = contentView.FindViewById<TextView>(Resource.Id.titleTextView);
            titleTextView.Text = customConfig.Config.Title;
            
            var descriptionTextView = contentView.FindViewById<TextView>(Resource.Id.descriptionTextView);
            descriptionTextView.Text = customConfig.Config.Description;

            var okBtn = contentView.FindViewById<Button>(Resource.Id.dialogOkButton);
            // OK only dismisses the dialog; the caller's Config.Dismiss callback runs from the
            // dismiss listener set below, so it fires however the dialog closes.
            okBtn.SetOnClickListener(new ButtonOnClickListener(dialog.Dismiss));
            
            var imageView = contentView.FindViewById<ImageView>(Resource.Id.dialogImageView);

            handleDialogType(imageView, okBtn, customConfig.Config.Type);

            // Touches outside the dialog do not close it, so it ends through OK or the back key.
            dialog.SetCanceledOnTouchOutside(false);
            dialog.SetOnDismissListener(new DialogOnDismissListener(customConfig.Config.Dismiss));
            
            dialog.SetView(contentView);
            // Runs after the text is set because it tests the current Text; Gone also frees the
            // space the view would take.
            HideTextViewIfNecessary(new TextView[] { descriptionTextView });
            // With a transparent window background, only the inflated layout's own background and
            // shape are drawn.
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog.Show();

            return dialog;
        }

        /// <summary>
        /// Maps the level to a button background and an icon: Error to dialog_error, Info to info
        /// and Warning to warning, each with the matching subclass drawable. Any other level leaves
        /// both ids at 0, and SetBackgroundResource(0) removes the button's background.
        /// </summary>
        void handleDialogType(ImageView imageView,Button okBtn, ExceptionLevel type)
        {
            int buttonBackgroundResource = 0;
            int imageResource = 0;
            switch (type)
            {
                case ExceptionLevel.Error:
                    buttonBackgroundResource = GetErrorButtonBackgroundResource();
                    imageResource = Resource.Drawable.dialog_error;
                    break;

                case ExceptionLevel.Info:
                    buttonBackgroundResource = GetInfoButtonBackgroundResource();
                    imageResource = Resource.Drawable.info;
                    break;

                case ExceptionLevel.Warning:
                    buttonBackgroundResource = GetWarningButtonBackgroundResource();
                    imageResource = Resource.Drawable.warning;
                    break;

            }
            okBtn.SetBackgroundResource(buttonBackgroundResource);
            imageView.SetImageResource(imageResource);
            
        }

        /// <summary>
        /// Alert creates its dialog here; Confirm and Prompt call VersionCheck.CreateDialog
        /// directly, which is the same call.
        /// </summary>
        protected AlertDialog GenerateAlertDialog(Activity activity)
        {
            return VersionCheck.CreateDialog(activity);
        }



        /// <summary>
        /// Only null or empty Text hides a view; text made only of whitespace stays visible.
        /// </summary>
        private void HideTextViewIfNecessary(TextView[] textViews)
        {
            foreach (var textView in textViews)
            {
                if (string.IsNullOrEmpty(textView.Text))
                {
                    textView.Visibility = ViewStates.Gone;
                }
            }

        }

        protected virtual bool ShouldHideCancelOnConfirm() { return false; }

        /// <summary>
        /// config must be a CustomConfirmConfig. Config.OKAction receives true for OK and false for
        /// cancel, and it is called before the dialog is dismissed.
        /// </summary>
        public override IDisposable Confirm(ConfirmConfig config)
        {
            var topActivityProvider = Cirrious.CrossCore.Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>();
            var activity = topActivityProvider.Activity;

            var dialog = VersionCheck.CreateDialog(activity);
            var confirmConfig = config as CustomConfirmConfig;

            var confirmContentViewResource = GetConfirmContentViewResource();
            var contentView = activity.LayoutInflater.Inflate(confirmContentViewResource, null, false);

            var titleTextView = contentView.FindViewById<TextView>(Resource.Id.dialogTitle);

            titleTextView.Text = confirmConfig.Config.Title;


            var descriptionTextView = contentView.FindViewById<TextView>(Resource.Id.dialogMessageText);
            descriptionTextView.Text = confirmConfig.Config.Description;

            var okBtn = contentView.FindViewById<Button>(Resource.Id.dialogOkButton);
            var cancelBtn = contentView.FindViewById<Button>(Resource.Id.dialogCancelButton);

            var okClicking = new ButtonOnClickListener(() =>
            {
                confirmConfig.Config.OKAction(true);
                dialog.Dismiss();
            });

            var cancelClicking = new ButtonOnClickListener(() =>
            {
                confirmConfig.Config.OKAction(false);
                dialog.Dismiss();
            });


            var imageView = contentView.FindViewById<ImageView>(Resource.Id.dialogImageView);


            okBtn.SetOnClickListener(okClicking);
            cancelBtn.SetOnClickListener(cancelClicking);

            // Only the OK button is styled by level; the cancel button keeps the layout's
            // background.
            handleDialogType(imageView, okBtn, confirmConfig.Config.Type);

            dialog.SetView(contentView);
            dialog.SetCanceledOnTouchOutside(false);
            HideTextViewIfNecessary(new TextView[] { descriptionTextView });
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog.Show();

            return dialog;
        }

        /// <summary>
        /// config must be a CustomPromptConfig. OK passes the password field's text in a successful
        /// PromptResult, and cancel passes an unsuccessful result with an empty string.
        /// </summary>
        public override IDisposable Prompt(PromptConfig config)
        {
            var topActivityProvider = Cirrious.CrossCore.Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>();
            Activity activity = topActivityProvider.Activity;

            var dialog = VersionCheck.CreateDialog(activity);


            var promptConfig = config as CustomPromptConfig;

            var promptContentViewResource = GetPromptContentViewResource();
            var contentView = activity.LayoutInflater.Inflate(promptContentViewResource, null, false);


            var titleTextView = contentView.FindViewById<TextView>(Resource.Id.dialogTitle);
            titleTextView.Text = promptConfig.Config.Title;


            var descriptionTextView = contentView.FindViewById<TextView>(Resource.Id.dialogMessageText);
            descriptionTextView.Text = promptConfig.Config.Description;

            var cancelBtn = contentView.FindViewById<Button>(Resource.Id.dialogCancelButton);
            var okBtn = contentView.FindViewById<Button>(Resource.Id.dialogOkButton);

            var passwordEditText = contentView.FindViewById<EditText>(Resource.Id.password);


            var imageView = contentView.FindViewById<ImageView>(Resource.Id.dialogImageView);


            var okClicking = new ButtonOnClickListener(() =>
            {
                //get the user's input
                var input = passwordEditText.Text;

                //pass input to app and dismiss
                promptConfig.Config.ResultAction(new PromptResult(true, input));
                dialog.Dismiss();

            });

            var cancelClicking = new ButtonOnClickListener(() =>
            {
                promptConfig.Config.ResultAction(new PromptResult(false, ""));
                //dismiss prompt window
                dialog.Dismiss();
            });


            okBtn.SetOnClickListener(okClicking);
            cancelBtn.SetOnClickListener(cancelClicking);

            handleDialogType(imageView, okBtn, promptConfig.Config.Type);

            dialog.SetView(contentView);

            HideTextViewIfNecessary(new TextView[] { descriptionTextView });

            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            //An ugly way to show the keyboard automaticly.
            dialog.SetOnShowListener(new DialogOnShowListener(() => activity.RunOnUiThread(() =>
            {
                // Runs after the 250 ms delay of DialogOnShowListener, back on the UI thread.
                passwordEditText.RequestFocus();
                // ShowFlags.Implicit marks the keyboard request as not explicitly made by the
                // user, so the system may close the keyboard again on its own.
                var inputManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                inputManager.ShowSoftInput(passwordEditText, ShowFlags.Implicit);
            })));

            dialog.Show();

            return dialog;
        }
    }
}
