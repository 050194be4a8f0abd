/*
 * Shows alert and confirm dialogs in fixed custom layouts, taking the activity from MvvmCross and
 * the dialog from VersionCheck.CreateDialog, and returns each shown dialog as its IDisposable.
 * Message text is set as Spannable. Each button dismisses the dialog, and the confirm buttons
 * first report the user's choice to config.OnAction. Prompt has no layout of its own and is
 * forwarded to UserDialogs.Instance.
 */
using System;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace com.mivalin.android.core
{
    public class CustomUserDialog : UserDialogsImpl
    {
        public CustomUserDialog() : base(null) { }
        public CustomUserDialog(Func<Activity> getTopActivity) : base(getTopActivity) { }

        public override IDisposable Alert(AlertConfig config)
        {
            var topActivityProvider = Cirrious.CrossCore.Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>();
            var activity = topActivityProvider.Activity;

            var dialog = VersionCheck.CreateDialog(activity);

            var contentView = activity.LayoutInflater.Inflate(Resource.Layout.customAlertDialog, null, false);
            dialog.SetView(contentView);
            var customText = (TextView)contentView.FindViewById(Resource.Id.dialogText);

            // The Spannable buffer type stores the message as spannable text, so its spans are
            // kept.
            customText.SetText(config.Message, TextView.BufferType.Spannable);

            var okBtn = (Button)contentView.FindViewById(Resource.Id.okBtn);
            okBtn.SetOnClickListener(new ButtonOnClickListener(dialog.Dismiss));

            // config.OnAction runs on every dismissal, whether it comes from OK or from the back
            // key.
            dialog.SetOnDismissListener(new DialogOnDismissListener(config.OnAction));


            dialog.Show();


            return dialog;
        }


        public override IDisposable Prompt(PromptConfig config)
        {
            // Forwards the config unchanged; no custom layout is used for prompts here.
            return UserDialogs.Instance.Prompt(config);
        }

        public override IDisposable Confirm(ConfirmConfig config)
        {
            var topActivityProvider = Cirrious.CrossCore.Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>();
            var activity = topActivityProvider.Activity;

            var dialog = VersionCheck.CreateDialog(activity);


            var contentView = activity.LayoutInflater.Inflate(Resource.Layout.customUserDialogOkCancel, null, false);
            dialog.SetView(contentView);
            var customText = (TextView)contentView.FindViewById(Resource.Id.dialogText);
            // The confirm text is forced to black whatever text color the layout sets.
            customText.SetTextColor(Android.Graphics.Color.ParseColor("#000000"));
            customText.SetText(config.Message, Android.Widget.TextView.BufferType.Spannable);

            var okBtn = (Button)contentView.FindViewById(Resource.Id.okBtn);
            var okClicking = new ButtonOnClickListener(() =>
            {
                config.OnAction.Invoke(true);
                dialog.Dismiss();
            });
            okBtn.SetOnClickListener(okClicking);

            var cancelBtn = (Button)contentView.FindViewById(Resource.Id.cancelBtn);
            // Cancel reports false and then closes the dialog.
            var cancelClicking = new ButtonOnClickListener(() =>
            {
                config.OnAction.Invoke(false);
                dialog.Dismiss();
            });
            cancelBtn.SetOnClickListener(cancelClicking);
            // Labels are replaced only when given; null keeps the layout's own button text.
            if (config.CancelText != null)
            {
                cancelBtn.Text = config.CancelText;
            }

            if (config.OkText != null)
            {
                okBtn.Text = config.OkText;
            }

            dialog.Show();

            return dialog;
        }
    }
}
