/*
 * Runs a web check during payment. The activity loads the view model's URL in a JavaScript-enabled
 * WebView, and its client, after each finished page, posts the device UUID to ask for a token.
 * That request goes through AsyncLoaderHttpHandler, which answers it through the registered
 * IAsyncLoader. A reply starting with Error passes its code to HandleErrorResponse, any other
 * non-empty reply is used as the token for payTransaction, and leaving takes a double back press.
 */
using System;
using System.Net.Http;
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Java.Security;
using Java.Security.Cert;
using Shared;
using System.Threading;
using System.Net;
using Android.Content.PM;
using Cirrious.MvvmCross.Views;

namespace com.mivalin.android.core
{
    [Activity(Label = "Payment3DSecureView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Payment3DSecureView : BaseView<Payment3DSecureViewModel>
    {
        private DateTime lastPressTime;

        private const long doublePressInterval_ms = 1500;

        /// <summary>
        /// The page of the check loads in the web view, whose client asks for the token when it has loaded.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.mp_3d_secure_view);
            WebView webView = FindViewById<WebView>(Resource.Id.dddWebView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new Payment3DSecureWebViewClient(this));
            webView.LoadUrl(ViewModel.Url);
        }

        /// <summary>
        /// The first press shows a toast, and a second press within 1500 ms closes the task's
        /// activities.
        /// </summary>
        public override void OnBackPressed()
        {
            DateTime now = DateTime.Now;

            if ((now - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
            {
                FinishAffinity();
                return;
            }
            Toast.MakeText(this, Resources.GetString(Resource.String.pressAgain), ToastLength.Short).Show();

            lastPressTime = now;
        }
    }

    public class Payment3DSecureWebViewClient : WebViewClient
    {
        static HttpClient client = new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
        private Payment3DSecureView secureView;

        public Payment3DSecureWebViewClient(Payment3DSecureView view)
        {
            secureView = view;
        }

        /// <summary>
        /// Returning false lets the WebView follow every redirect itself, so each page of the check
        /// stays in this view and reaches OnPageFinished.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }

        public override async void OnPageFinished(WebView view, string url)
        {
            // Each finished page posts the device UUID to ask for a secure-check token, waiting up
            // to 20 s off the UI thread.
            string xDeviceUUID = AppManager.instance.appUser.uuid;
            HttpClient httpClient = new HttpClient(new AsyncLoaderHttpHandler()); // the demo: the registered IAsyncLoader answers
            httpClient.Timeout = TimeSpan.FromSeconds(20);
            string responseString = null;
            HttpContent requestJSON = new StringContent(xDeviceUUID, System.Text.Encoding.UTF8, "application/json");
            HttpResponseMessage response;
            try
            {
                response = await httpClient.PostAsync(Configuration.getUserPayment3DSecureTokenFullUrl(), requestJSON);
            }
            catch (Exception)
            {
                // A timeout or a network failure ends like an unsuccessful reply.
                return;
            }
            if (response.IsSuccessStatusCode)
            {
                responseString = await response.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseString))
                {
                    if (responseString.StartsWith("Error"))
                    {
                        // A reply such as Error_42 splits to give the code 42 in values[1]; the
                        // reply must carry an underscore after Error, and any text after a second
                        // underscore is ignored.
                        string[] values = responseString.Split('_');
                        string errorCodeStr = values[1];

                        IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
                        secureView.ViewModel.HandleErrorResponse(dispatcher, errorCodeStr);
                    }
                    else
                    {
                        secureView.ViewModel.payTransaction(responseString);
                    }
                }

                //After receiving the success URL
                if (url.Contains("mivalin"))
                {
                    view.Visibility = Android.Views.ViewStates.Invisible;
                }
            }
        }
    }

    /// <summary>
    /// Hands an HTTP request to the registered IAsyncLoader, which answers it as the server does;
    /// a request that it refuses is answered 500.
    /// </summary>
    public class AsyncLoaderHttpHandler : HttpMessageHandler
    {
        protected override System.Threading.Tasks.Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The reply starts as 500, so a SmartException from reading or loading leaves it at
            // 500; any other exception escapes synchronously, and the catch in OnPageFinished ends
            // that attempt.
            var response = new HttpResponseMessage(HttpStatusCode.InternalServerError);
            try
            {
                // The body and the loader are both waited on synchronously, which blocks the
                // caller until the loader finishes; a request without content passes a null body.
                string body = request.Content == null ? null : request.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                byte[] answer = Mvx.Resolve<IAsyncLoader>().Load(request.RequestUri.ToString(), body, cancellationToken).GetAwaiter().GetResult();
                // Whatever bytes the loader returns become the body of a 200 reply.
                response = new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(answer) };
            }
            catch (SmartException)
            {
            }
            return System.Threading.Tasks.Task.FromResult(response);
        }
    }
}
