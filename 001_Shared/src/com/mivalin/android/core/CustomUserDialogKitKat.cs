/*
 * Supplies BaseCustomUserDialog with the KitKat variants of its alert, confirm and prompt layouts
 * and of the error, info and warning button backgrounds; all dialog behavior comes from the base
 * class.
 */
using System;
using Acr.UserDialogs;
using Android.App;

namespace com.mivalin.android.core
{
    public class CustomUserDialogKitKat : BaseCustomUserDialog
    {
        public CustomUserDialogKitKat() : base(null) { }
        public CustomUserDialogKitKat(Func<Activity> getTopActivity) : base(getTopActivity) { }

        /// <summary>
        /// Each layout returned here must hold the view ids that BaseCustomUserDialog looks up for
        /// that dialog kind.
        /// </summary>
        protected override int GetAlertContentViewResource()
        {
            return Resource.Layout.CustomAlertDialogKitKat;
        }

        protected override int GetConfirmContentViewResource()
        {
            return Resource.Layout.customUserDialogOkCancelKitKat;
        }

        protected override int GetPromptContentViewResource()
        {
            return Resource.Layout.customAlertDialogPasswordKitKat;
        }

        protected override int GetErrorButtonBackgroundResource()
        {
            return Resource.Drawable.CustomUserDialogErrorButtonBackgroundKitKat;
        }

        protected override int GetInfoButtonBackgroundResource()
        {
            return Resource.Drawable.CustomUserDialogInfoButtonBackgroundKitKat;
        }

        protected override int GetWarningButtonBackgroundResource()
        {
            return Resource.Drawable.CustomUserDialogWarningButtonBackgroundKitKat;
        }
    }
}
