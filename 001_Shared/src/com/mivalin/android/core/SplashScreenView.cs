/*
 * Splash screen that installs process-wide HTTPS defaults, then either signs the device in at once
 * or first shows a licence dialog until it is accepted. Acceptance is stored in the EULA
 * preferences, so later launches skip the dialog. Sign-in sends a user built from an id kept in
 * the UUID preferences. A hidden run of taps opens settings, and the back key needs two presses
 * close together to quit.
 */
using System;
using System.Diagnostics;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Android.Webkit;

using Newtonsoft.Json;

using Acr.UserDialogs;
using Shared;


using System.Threading;

using Cirrious.CrossCore;
using static Android.Views.View;
using Android.Views.InputMethods;
using Javax.Net.Ssl;
using Java.Security;
using Java.Security.Cert;
using Cirrious.MvvmCross.Plugins.Messenger;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Animation;
using static Android.Views.ViewGroup;

namespace com.mivalin.android.core
{
    [Activity(Label = "@string/app_name",
              ScreenOrientation = ScreenOrientation.Portrait,
              NoHistory = true,
              Icon = "@mipmap/icon")]
    public class SplashScreenView :  BaseView<SplashScreenViewModel>, IOnTouchListener
    {
        /// <summary>
        /// Taps left before the settings gesture fires; reset to 8 whenever a tap starts a new
        /// window.
        /// </summary>
        private int count = 8;
        private long startMillis = 0;
        private const long doublePressInterval_ms = 1500;
        DateTime lastPressTime;
        private CountDownTimer _timer;
        WebView eulaWebView;
        ToggleButton chkState;
        Android.App.AlertDialog eulaDialog;
        View mainView;

        public SplashScreenView() : base()
        {
            // These replace the defaults for every HttpsURLConnection in the process, and they are
            // set in the constructor, before OnCreate.
            ITrustManager[] trustManager = new ITrustManager[] { new X509TrustManager() };
            Javax.Net.Ssl.SSLContext sslContext = Javax.Net.Ssl.SSLContext.GetInstance("SSL");
            sslContext.Init(null, trustManager, new Java.Security.SecureRandom());
            HttpsURLConnection.DefaultSSLSocketFactory = sslContext.SocketFactory;

            HostnameVerifier hostnameVerifier = new HostnameVerifier();
            HttpsURLConnection.DefaultHostnameVerifier = hostnameVerifier;

        }

        protected override void OnCreate(Bundle bundle)
        {
            SetTheme(Resource.Style.StatusBarThemed);
            base.OnCreate(bundle);
        }

        public View ContentView { get; private set; }

        /// <summary>
        /// Shows the splash, prepares the licence dialog, starts the 2-second timer and then either
        /// signs in or shows the dialog.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.SplashScreen);
            mainView = FindViewById(Resource.Id.mainRelativeLayout);
            FindViewById(Resource.Id.splashImageView).SetOnTouchListener(this);

            eulaDialog = VersionCheck.CreateDialog(this);
            setEulaLanguage();
            joinEulaButtons();

            _timer = new SplashCountDownTimer(SplashAnimationFinished);
            _timer.Start();
            eula();
        }

        /// <summary>
        /// Joins the dialog's buttons to approve, exit and the language switch, which shows the
        /// dialog again in the other language.
        /// </summary>
        private void joinEulaButtons()
        {
            chkState.Checked = LanguageUtils.GetLanguage() == "en";
            ContentView.FindViewById<Button>(Resource.Id.eulaApproveBtn).Click += (sender, e) => approveEula();
            ContentView.FindViewById<Button>(Resource.Id.eulaExitBtn).Click += (sender, e) => FinishAffinity();
            chkState.Click += (sender, e) =>
            {
                updateEulaLanguage();
                eulaDialog.Dismiss();
                setEulaLanguage();
                updateEulaButtons();
                joinEulaButtons();
                showEula();
            };
        }

        /// <summary>
        /// An accepted licence leads straight to sign-in on a background thread; otherwise the
        /// dialog is posted one second later. new Handler() binds to the calling thread's looper,
        /// so this runs from the UI thread.
        /// </summary>
        public void eula()
        {
            ISharedPreferences pref = this.GetSharedPreferences("EULA", FileCreationMode.Private);
            bool agree = pref.GetBoolean("agree", false);
            if (agree)
            {
                Thread t = new Thread(signIn);
                t.Start();
            }
            else
            {
                Handler mainHandler = new Handler();
                mainHandler.PostDelayed(showEula, 1000);
            }

        }

        /// <summary>
        /// Any exception reposts this whole method one second later, with no limit on retries.
        /// </summary>
        private void showEula()
        {
            try
            {             
                eulaDialog.SetView(ContentView);
                eulaDialog.SetCanceledOnTouchOutside(false);
                ContentView.LayoutDirection = Android.Views.LayoutDirection.Rtl;
                eulaDialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
                eulaDialog.Show();

                // The size is set after Show by copying the current window attributes and then
                // giving the dialog mainView's width and height.
                var lp = new Android.Views.WindowManagerLayoutParams();
                //Here, we can change dialog properties
                lp.CopyFrom(eulaDialog.Window.Attributes);
                lp.Width = mainView.Width;
                lp.Height = mainView.Height;

                eulaDialog.Window.Attributes = lp;
            }
            catch
            {
                Handler mainHandler = new Handler();
                mainHandler.PostDelayed(showEula, 1000);
            }
        }

        private async void signIn()
        {
            // A missing or empty server address is replaced by the one in resources, and the user
            // is marked signed out with no operator.
            if (AppManager.instance.settings == null || AppManager.instance.settings.serverIP == null || AppManager.instance.settings.serverIP.Length == 0)
            {
                AppManager.instance.settings = AppManager.instance.settings ?? new Settings();
                AppManager.instance.settings.serverIP = GetString(Resource.String.serverIp);
                AppManager.instance.settings.IsAuthenticated = false;

                AppManager.instance.settings.Operator = null;
            }
            // Runs on the worker thread started by eula or approveEula.
            await this.ViewModel.signIn(GenerateUser());
        }

        public void setEulaLanguage()
        {
            ContentView = this.LayoutInflater.Inflate(Resource.Layout.eula, null);
            eulaWebView = ContentView.FindViewById<WebView>(Resource.Id.eulaWebView);
            chkState = ContentView.FindViewById<ToggleButton>(Resource.Id.chkState);
            
            var language = LanguageUtils.GetLanguage();
            // The page is picked by language code, so a language of de loads eula_de.html.
            eulaWebView.LoadUrl("file:///android_asset/eula_" + language + ".html");
        }

        public class SplashCountDownTimer : CountDownTimer
        {
            private readonly Action _finished;

            /// <summary>
            /// Total time and tick interval are both 2000 ms, so the timer ticks at most once and
            /// then calls the supplied action.
            /// </summary>
            public SplashCountDownTimer(Action finished) : base(2000, 2000)
            {
                this._finished = finished;
            }

            public override void OnFinish()
            {
                _finished();
            }

            public override void OnTick(long millisUntilFinished)
            {
               
            }
        }

        void SplashAnimationFinished()
        {
            ViewModel.SplashScreenComplete = true;
        }

        /// <summary>
        /// A splash that was left (for the settings, or the app was closed) does not move on.
        /// </summary>
        protected override void OnDestroy()
        {
            _timer.Cancel();
            ViewModel.SplashScreenComplete = false;
            base.OnDestroy();
        }

        private AppUser GenerateUser()
        {
            var prefs = GetSharedPreferences("UUID", FileCreationMode.Private);
            var prefEditor = prefs.Edit();

            // The first call stores a new GUID and later calls read it back, so the device keeps
            // one id across launches.
            var id = prefs.GetString("id", Guid.NewGuid().ToString());
            prefEditor.PutString("id", id);
            prefEditor.Commit();

            var profile = new Profile();
            profile.appVersion = GetString(Resource.String.mivalin);
            
            profile.uuid = id;
            
            var user = new AppUser();
            user.profile = profile;
            user.uuid = id;

            return user;
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
         
            // Relies on ContentView having been inflated by setEulaLanguage.
            updateEulaButtons();
        }

        private void updateEulaButtons(string[] texts = null)
        {
           var approveBtn = ContentView.FindViewById<Button>(Resource.Id.eulaApproveBtn);
            var exitBtn = ContentView.FindViewById<Button>(Resource.Id.eulaExitBtn);
            var titleTextView = ContentView.FindViewById<TextView>(Resource.Id.textView1);
            // Without texts, labels come from resources; with texts, the order is title, exit,
            // approve.
            if (texts == null)
            {
                approveBtn.Text = Resources.GetString(Resource.String.confirm);
                exitBtn.Text = Resources.GetString(Resource.String.exit);
                titleTextView.Text = Resources.GetString(Resource.String.eula);
            }
            else
            {
                titleTextView.Text = texts[0];
                exitBtn.Text = texts[1];
                approveBtn.Text = texts[2];
            }
          

            // Titles longer than 8 characters use 20 dip, shorter ones 30 dip.
            if (titleTextView.Text.Length > 8)
                titleTextView.SetTextSize(Android.Util.ComplexUnitType.Dip, 20);
            else
                titleTextView.SetTextSize(Android.Util.ComplexUnitType.Dip, 30);
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // Only press-down events are counted; other actions return false, so they pass on to
            // other handlers.
            if (e.Action == MotionEventActions.Down)
            {
                var settings = AppManager.instance.settings;
                if(settings.IsAdmin || settings.IsOperator)
                {
                    ViewModel.GoSettings.Execute();
                    return true;
                }

                var currTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                // The window starts at the first tap and is not extended by later taps. The first
                // tap sets 8 and each later tap subtracts 1, so the ninth tap within 1500 ms of
                // the first reaches 0 and opens settings.
                if (startMillis == 0 || (currTime - startMillis) > doublePressInterval_ms)
                {
                    startMillis = currTime;
                    this.count = 8;
                }
                else
                {
                    count--;
                }

                if (count == 0)
                {
                    ViewModel.GoSettings.Execute();
                    return true;
                }

                return true;
            }

            return false;
        }
        public override void OnBackPressed()
        {
            DateTime now = DateTime.Now;
            // A second press within 1500 ms of the previous one finishes every activity in the
            // task; any other press shows the toast and records its time.
            if ((now - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
            {
                this.FinishAffinity();
                return;
            }

              Toast.MakeText(this, base.Resources.GetString(Resource.String.pressAgain), ToastLength.Short).Show();
            this.lastPressTime = now;
        }

        private void updateEulaLanguage()
        {
            ViewModel.UpdateEulaLanguageBtn();
        }

        private void approveEula()
        {
            // The agreement is stored before sign-in starts, so later launches go straight to
            // sign-in in eula.
            ISharedPreferences pref = this.GetSharedPreferences("EULA", FileCreationMode.Private);
            var prefEditor = pref.Edit();
            prefEditor.PutBoolean("agree", true);
            prefEditor.Commit();
            Thread t = new Thread(signIn);
            t.Start();
            eulaDialog.Dismiss();
        }


    }

    /// <summary>
    /// Wraps the first trust manager of the default factory. Initialised with a null key store,
    /// that factory uses the system's default trusted certificates, and every check is forwarded to
    /// it.
    /// </summary>
    public class X509TrustManager : Java.Lang.Object, IX509TrustManager
    {
        private readonly IX509TrustManager defaultTrustManager;

        public X509TrustManager()
        {
            TrustManagerFactory factory = TrustManagerFactory.GetInstance(TrustManagerFactory.DefaultAlgorithm);
            factory.Init((KeyStore)null);
            defaultTrustManager = factory.GetTrustManagers()[0].JavaCast<IX509TrustManager>();
        }

        public void CheckClientTrusted(Java.Security.Cert.X509Certificate[] chain, string authType)
        {
            defaultTrustManager.CheckClientTrusted(chain, authType);
        }

        public void CheckServerTrusted(Java.Security.Cert.X509Certificate[] chain, string authType)
        {
            defaultTrustManager.CheckServerTrusted(chain, authType);
        }

        public Java.Security.Cert.X509Certificate[] GetAcceptedIssuers()
        {
            return defaultTrustManager.GetAcceptedIssuers();
        }
    }

    /// <summary>
    /// Captures the default verifier when constructed and forwards to it. It is built before being
    /// installed as the default, so it refers to the previous verifier and not to itself.
    /// </summary>
    public class HostnameVerifier : Java.Lang.Object, IHostnameVerifier
    {
        private readonly IHostnameVerifier defaultVerifier = HttpsURLConnection.DefaultHostnameVerifier;

        public bool Verify(string hostname, Javax.Net.Ssl.ISSLSession session)
        {
            return defaultVerifier.Verify(hostname, session);
        }
    }
}
