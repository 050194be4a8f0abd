/*
 * Opens the localized marketUrl address in whatever app handles a view intent. NoHistory keeps
 * this activity out of the back stack once it is left.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Net;

using Android.Content.PM;
using Shared;


namespace com.mivalin.android.core
{
    [Activity(Label = "MarketView", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class MarketView : BaseView<MarketViewModel>
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.market_view);

            Intent intent = new Intent(Intent.ActionView);

            var url = LanguageUtils.LocalizedString("marketUrl");
            intent.SetData(Uri.Parse(url));

            StartActivity(intent);
        }
    }
}
