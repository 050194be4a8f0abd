/*
 * Supplies BaseCustomUserDialog with the default variants of its alert, confirm and prompt layouts
 * and of the error, info and warning button backgrounds; the dialogs themselves are built by the
 * base class.
 */
using System;
using Android.App;

namespace com.mivalin.android.core
{
    public class NewCustomUserDialog : BaseCustomUserDialog
    {
        public NewCustomUserDialog() : base(null) { }
        public NewCustomUserDialog(Func<Activity> getTopActivity) : base(getTopActivity) { }

        protected override int GetAlertContentViewResource()
        {
            return Resource.Layout.customAlertDialogNew;
        }

        /// <summary>
        /// These layouts must contain the view ids that BaseCustomUserDialog reads for the matching
        /// dialog kind.
        /// </summary>
        protected override int GetConfirmContentViewResource()
        {
            return Resource.Layout.customUserDialogOkCancel;
        }

        protected override int GetPromptContentViewResource()
        {
            return Resource.Layout.customUserDialogPassword;
        }

        protected override int GetErrorButtonBackgroundResource()
        {
            return Resource.Drawable.CustomUserDialogErrorButtonBackground;
        }

        protected override int GetInfoButtonBackgroundResource()
        {
            return Resource.Drawable.CustomUserDialogInfoButtonBackground;
        }

        protected override int GetWarningButtonBackgroundResource()
        {
            return Resource.Drawable.CustomUserDialogWarningButtonBackground;
        }
    }
}
