/*
 * Closes the app once its view model is attached, by finishing this activity and every activity
 * below it in the same task.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Shared;
using Android.Content.PM;

namespace com.mivalin.android.core
{
    [Activity(Label = "ExitAppView", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class ExitAppView : BaseView<ExitAppViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            this.FinishAffinity();
           
        }
    }
}
