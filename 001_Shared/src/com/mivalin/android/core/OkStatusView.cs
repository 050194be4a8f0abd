/*
 * Shows the completed-order screen. A background thread downloads the invoice image into the image
 * view, while the share button waits for the view model's invoice bytes, saves them as a PDF in
 * the external cache and offers them through a send chooser. When the stored rating flag is false,
 * a second thread opens the rating popup after 12 s, and the rating bar handler enables the rate
 * button only for a non-zero rating. Ordinary users leave with a double back press; admins and
 * operators go back normally.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Cirrious.CrossCore;
using Shared;
using Android.Webkit;
using System.IO;
using Android.Content;
using Android.Graphics;
using System.Threading;
using Android.Support.V4.Content;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Support.V4.Graphics.Drawable;
using Android.Content.PM;
using Android.Views;
using com.mivalin.android.core.Views.Image;

namespace com.mivalin.android.core
{
    [Activity(Label = "OkStatusView", ScreenOrientation = ScreenOrientation.Portrait)]
    public partial class OkStatusView : BaseView<OkStatusViewModel>
    {
	    private Thread invoiceThread;
		String orderId;
        private RelativeLayout downloadTv;
        private RelativeLayout shareLayout;
        private DateTime lastPressTime;
        private PopupWindow popUp;
        private Thread ratingThread;

        private const long doublePressInterval_ms = 1500;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            SetContentView(Resource.Layout.okStatusLandingView);
            overrideFonts(false, null);
            ILocalizationUtil localizer = Mvx.Resolve<ILocalizationUtil>();
            Typeface tf = Typeface.CreateFromAsset(Assets, localizer.GetBoldFontName());
            TextView tv = (TextView)FindViewById(Resource.Id.transactionSuccess);
            tv.Typeface = tf;

            // The invoice download runs off the UI thread because Android refuses network access
            // on the main thread; only setting the decoded bitmap is posted back to it.
            invoiceThread = new Thread(new ThreadStart(() =>
            {
                Thread.Sleep(50);
                loadInvoice();
            }));
            invoiceThread.Start();

            shareLayout = FindViewById<RelativeLayout>(Resource.Id.shareLayout);

            shareLayout.SetOnClickListener(new ButtonOnClickListener(() => {
                downloadInvoice();
            }));

            // The attribute must hold a boxed bool, or this cast throws. The prompt thread only
            // waits and then posts ShowRatingPopUp to the UI thread.
            bool didShowRatingScreen = (bool)AppManager.instance.GetObjectFromAdditionalAttributes(AppManager.DidShowRatingScreenKey);
            if (!didShowRatingScreen)
            {
                ratingThread = new Thread(new ThreadStart(() =>
                {
                    Thread.Sleep(12000);
                    RunOnUiThread(ShowRatingPopUp);
                }));
                ratingThread.Start();
            }
        }

        private async void downloadInvoice()
        {
            Android.OS.StrictMode.VmPolicy.Builder builder = new Android.OS.StrictMode.VmPolicy.Builder();
            Android.OS.StrictMode.SetVmPolicy(builder.Build());

            // Waits, without holding the UI thread, until the invoice bytes arrive, with no time limit.
            while (ViewModel.Invoice == null)
            {
                await System.Threading.Tasks.Task.Delay(100);
            }

            // Each share overwrites the same invoice.pdf in the external cache; clearCache empties
            // only the internal cache, so this file is left alone.
            Java.IO.File file = this.ExternalCacheDir;
            string path = file.AbsolutePath + "/invoice.pdf";
            System.IO.File.WriteAllBytes(path, ViewModel.Invoice);

            var email = new Android.Content.Intent(Android.Content.Intent.ActionSend);
            email.AddFlags(ActivityFlags.GrantReadUriPermission);

            email.SetType("application/pdf");
            email.PutExtra(Android.Content.Intent.ExtraStream, Android.Net.Uri.Parse("file://" + path));
            email.PutExtra(Android.Content.Intent.ExtraSubject, "ShopEasy Invoice " + ViewModel.OrderId);
            email.PutExtra(Android.Content.Intent.ExtraText, "Powered by Mivalin");
            StartActivity(Android.Content.Intent.CreateChooser(email, "ShopEasy Invoice"));

        }

        private class CallBack : WebViewClient
        {
            private string _orderId;

            public CallBack(string orderId)
            {
                _orderId = orderId;
            }

            /// <summary>
            /// Any navigation is replaced by loading the fixed viewer address for this client's
            /// order, and returning true tells the WebView that the host has handled it; key events
            /// are swallowed the same way.
            /// </summary>
            public override Boolean ShouldOverrideUrlLoading(WebView view, String url)
            {
                view.LoadUrl("https://docs.google.com/viewer?url=https://invoices.shop.example/services/invoice?orderId=" + _orderId);

                //Don't let the user meddle with your invoice
                return true;
            }

            public override bool ShouldOverrideKeyEvent(WebView view, KeyEvent e)
            {
                return true;
            }
        }

        private void loadInvoice()
        {
			try
			{
                clearCache();
				// All of this runs on the invoice thread; any failure, such as no network or an
				// image that cannot be decoded, leaves the view empty. The URL stream is closed
				// when the try block ends.
				ScaleImageView imageView = (ScaleImageView) FindViewById(Resource.Id.invoicepdfview);
				imageView.minScale = 1.5f;
                using Stream stream = new Java.Net.URL(Configuration.getInvoiceImageFullURL(ViewModel.OrderId)).OpenStream();
                Bitmap bm = BitmapFactory.DecodeStream(stream);
                RunOnUiThread(() =>
                {
                    imageView.SetImageBitmap(bm);
                });
            }
            catch
            {
                //Fail silently
            }
        }

        /// <summary>
        /// Deletes each entry of the internal cache directory and returns true only if every delete
        /// succeeded; a non-empty subdirectory fails to delete and yields false, and a null listing
        /// throws into the catch, also giving false.
        /// </summary>
        private bool clearCache()
        {
            try
            {
                var allClear = true;
                var cacheDir = BaseContext.CacheDir;
                var files = cacheDir.ListFiles();
                foreach (var file in files)
                {
                    var deleted = file.Delete();
                    if (!deleted)
                    {
                        allClear = false;
                    }
                }
                return allClear;
            }
            catch
            {
                return false;
            }
        }

        private void ratingBarChanged(object sender, RatingBar.RatingBarChangeEventArgs e)
        {
            // The rate button is found by climbing three parents from the rating bar, so this
            // depends on the popup layout keeping exactly that nesting.
            RatingBar ratingBar = sender as RatingBar;
            View ratingContainer = ratingBar.Parent as View;
            View container = ratingContainer.Parent as View;
            View popUpContainer = container.Parent as View;

            Button rateBtn = popUpContainer.FindViewById<Button>(Resource.Id.rateBtn);

            if (ratingBar.Rating > 0)
            {
                rateBtn.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.rateButton)));
                rateBtn.Enabled = true;
            }
            else
            {
                rateBtn.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.rateBtnBackground)));
                rateBtn.Enabled = false;
            }
        }

        public override void OnBackPressed()
        {
            if (AppManager.instance.settings.IsAdmin || AppManager.instance.settings.IsOperator)
            {
                base.OnBackPressed();
                return;
            }
            // lastPressTime starts at DateTime.MinValue, so the first press always shows the
            // toast. Presses at 0 s and 1.2 s are 1200 ms apart, which is within 1500, so
            // FinishAffinity closes this task's activities; a press at 2 s only shows the toast
            // again and restarts the window.
            DateTime now = DateTime.Now;

            if ((now - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
            {
                FinishAffinity();
                return;
            }
            Android.Widget.Toast.MakeText(this, Resources.GetString(Resource.String.pressAgain), ToastLength.Short).Show();

            lastPressTime = now;
        }
    }
}
