/*
 * Base activity for screens with the side drawer menu and, optionally, a barcode scanner. A
 * subclass calls HandleMenu once its layout is set; that wires the menu entries, asks for the
 * camera when GetPicker returns a picker, and registers the activity as drawer listener so that
 * opening the drawer pauses scanning and closing it resumes scanning. Two hidden tap gestures
 * count repeated taps: touches passed to OnTouch lead to the admin screen, and taps on
 * invisibleView unload the app. The EULA dialog and the language toggle are built here as well;
 * the toggle restarts the screen to apply the new locale.
 */
namespace com.mivalin.android.core {
    using System;
    using System.Threading.Tasks;

    using Android.App;
    using Android.Content;
    using Android.Graphics.Drawables;
    using Android.Locations;
    using Android.OS;
    using Android.Provider;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Android.Webkit;

    using Acr.UserDialogs;
    using Java.Util;
    using Exception = System.Exception;

    using Cirrious.MvvmCross.Binding.BindingContext;
    using Cirrious.MvvmCross.ViewModels;
    using Cirrious.MvvmCross.Binding.Droid.Views;
    using Scandit;
    using Cirrious.MvvmCross.Plugins.Messenger;
    using System.Json;
    using Cirrious.MvvmCross.Plugins.WebBrowser;

    using Shared;
    using Cirrious.MvvmCross.Views;
    using Android.Graphics;
    using Android.Support.V4.Widget;
    using Android.Support.V4.View;
    using Android.Support.V7.Widget;
    using Android.Content.PM;
    using Cirrious.CrossCore;
    using Android.Support.V4.App;
    using Android.Support.Graphics.Drawable;

    public abstract class MenuableActivity<TViewModel> : BaseView<TViewModel>, DrawerLayout.IDrawerListener where TViewModel : BaseViewModel {

        protected MenuableActivity() {
        }
        /// <summary>
        /// Request code matched in OnRequestPermissionsResult to tell the camera request apart from
        /// those passed on to base.
        /// </summary>
        readonly int REQUEST_CAMERA = 0;
        /// <summary>
        /// Countdown for the admin gesture in OnTouch; it is reset to 8 whenever a new tap series
        /// starts.
        /// </summary>
        private int count = 8;
        /// <summary>
        /// Time of the first tap of the current admin series in milliseconds; 0 means no series is
        /// running.
        /// </summary>
        private long startMillis;
        /// <summary>
        /// Deadline for the next close-app tap. It starts at zero, so the first tap always begins a
        /// new series.
        /// </summary>
        private TimeSpan maxTimeToCloseApp;
        /// <summary>
        /// Countdown for the close-app gesture; it is reset to 10 when a series starts.
        /// </summary>
        private int closingAppCount = 10;
        /// <summary>
        /// True while the EULA dialog shows the English text; setEulaLanguage sets it and
        /// setEulaInternalLanguage flips it.
        /// </summary>
        private bool eulaEnglishLang = true;

        private Toast adminModeToast;
        private Toast closingAppToast;

        private ScanditSDKAutoAdjustingBarcodePicker picker;
        private ScanAnimation scanAnimationView;

        /// <summary>
        /// Window for the whole admin tap series, measured from its first tap.
        /// </summary>
        private const long doublePressInterval_ms = 1500;

        protected abstract void GoAdminExecution();

        private void HistoryClicked() {
            (ViewModel as MenuViewModel).History.Execute();
            CloseDrawer();
        }
        
        private void RequestCameraPermissionAsync() {
            // When the platform asks for a rationale (the user denied before), a confirm popup
            // explains first. OK requests the permission again. The other button shows the
            // camera-required popup, which ends the app's activities through FinishAffinity when
            // closed. Otherwise the request is made directly, and the answer arrives in
            // OnRequestPermissionsResult.
            if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.Camera)) {
                var tcs = new TaskCompletionSource<bool>();
                Mvx.Resolve<ISmartPopup>().ConfirmDisplayer((result) => {
                    tcs.TrySetResult(result);
                    if (result) {
                        ActivityCompat.RequestPermissions(this, new String[] {Android.Manifest.Permission.Camera}, REQUEST_CAMERA);
                    } else {
                        Mvx.Resolve<ISmartPopup>().PopupDisplayer(new CameraPermissionRequiredSmartException(), ViewModel, (obj) => { FinishAffinity(); });
                    }
                }, new CameraPermissionRequiredSmartException(), ViewModel, LanguageUtils.LocalizedString("okBtn"), LanguageUtils.LocalizedString("exit"));
            } else {
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.Camera }, REQUEST_CAMERA);
            }

        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) {
            if (requestCode == REQUEST_CAMERA) {
                // Scanning starts only with exactly one granted result. A denial, or an empty
                // result from a cancelled request, ends the activities through FinishAffinity. The
                // camera request is only made from HandleMenu when a picker exists, so picker is
                // set here.
                if (grantResults.Length == 1 && grantResults [0] == Permission.Granted) {
                    picker.StartScanning();
                } else {
                    // permission denied
                    FinishAffinity();
                }
            } else {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
        }

        protected void HandleEULA() {
            RelativeLayout eulaButton = FindViewById<RelativeLayout>(Resource.Id.eulaLayout);
            // Screens without the EULA entry skip it.
            if (eulaButton != null) {
                eulaButton.SetOnClickListener(new ButtonOnClickListener(OnEulaPressed));
            }
        }

        private View EulaContentView;

        private void OnEulaPressed() {
            // Order matters: setEulaLanguage inflates a fresh EulaContentView, and both the close
            // button lookup and showEula use it. Each press therefore builds a new dialog and a
            // new view.
            eulaDialog = VersionCheck.CreateDialog(this);
            setEulaLanguage();
            Button eulaCloseBtn = EulaContentView.FindViewById<Button>(Resource.Id.eulaCloseBtn);
            eulaCloseBtn.SetOnClickListener(new ButtonOnClickListener(() => {
                CloseDrawer();
                eulaDialog.Dismiss();
            }));

            showEula();
        }

        private void showEula() {
            eulaDialog.SetView(EulaContentView);
            eulaDialog.SetCanceledOnTouchOutside(false);

            EulaContentView.LayoutDirection = Android.Views.LayoutDirection.Locale;
            eulaDialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            eulaDialog.Show();

            // The size is applied after Show: the shown window's attributes are copied, then width
            // and height are replaced in pixels by the content area minus 40 and minus 80. For
            // example, a 1080x1920 content area gives a 1040x1840 dialog.
            WindowManagerLayoutParams lp = new WindowManagerLayoutParams();
            lp.CopyFrom(eulaDialog.Window.Attributes);
            View view = FindViewById(Android.Resource.Id.Content);
            lp.Width = view.Width - 40;
            lp.Height = view.Height - 80;
            eulaDialog.Window.Attributes = lp;
        }

        private AlertDialog eulaDialog;

        public void setEulaLanguage() {
            // Inflated with no parent. The asset page name is built from the language code, so
            // "en" loads eula_en.html.
            EulaContentView = LayoutInflater.Inflate(Resource.Layout.eula_read_only, null);
            WebView eulaWebView = EulaContentView.FindViewById<WebView>(Resource.Id.eulaReadOnlyWebView);
            String language = LanguageUtils.GetLanguage();
            eulaWebView.LoadUrl("file:///android_asset/eula_" + language + ".html");
            TextView eulaText = EulaContentView.FindViewById<TextView>(Resource.Id.eulaTitle);
            // A title of 8 or more characters shrinks one dip per extra character from 28; for
            // example, a 12-character title gets 24 dip. Shorter titles keep the layout's size.
            if (eulaText.Text.Length >= 8)
                eulaText.SetTextSize(ComplexUnitType.Dip, 28 - (eulaText.Text.Length - 8));

            // The localized value must read true or false, or Boolean.Parse throws
            // FormatException. False leaves the language toggle hidden.
            bool shouldChangeEulaLanguage = Boolean.Parse(LanguageUtils.LocalizedString("shouldChangeEulaLanguage"));
            if (shouldChangeEulaLanguage) {
                var langButton = EulaContentView.FindViewById<ToggleButton>(Resource.Id.chkState);
                langButton.Visibility = ViewStates.Visible;
                if (language == "en") {
                    // Because there is only 1 English language file, there is not need for changing the language
                    langButton.Checked = true;
                    eulaEnglishLang = true;
                } else { 
                    langButton.Checked = false; // checked = eng, unchecked = heb
                    // affects setEulaInternalLanguage() -  assumption is device language = heb
                    eulaEnglishLang = false;
                }

                // With a single language the toggle still shows the state but cannot be pressed.
                if (!LanguageUtils.HasManyLanguages()) {
                    langButton.Enabled = false;
                }

                // add switch language listener
                langButton.SetOnClickListener(new ButtonOnClickListener(() => {
                    setEulaInternalLanguage(eulaWebView);
                }));
            }
        }

        private void setEulaInternalLanguage(WebView eulaWebView) {
            TextView eulaTitle = EulaContentView.FindViewById<TextView>(Resource.Id.eulaTitle);
            Button closeBtn = EulaContentView.FindViewById<Button>(Resource.Id.eulaCloseBtn);
            // From English it lets IEulaLocalization restore the localized texts in the view.
            // Otherwise it loads the English page and sets an English title, button text and a 30
            // dip title size. The flag flips after either branch, so it matches what is shown.
            if (eulaEnglishLang) {
                Mvx.Resolve<IEulaLocalization>().HandleEulaLanguage(EulaContentView);
            } else {
                eulaWebView.LoadUrl("file:///android_asset/eula_en.html");

                // Set eula title
                eulaTitle.Text = "EULA";

                // Set eula close button
                closeBtn.Text = "Close";

                // Set font size
                eulaTitle.SetTextSize(ComplexUnitType.Dip, 30);
            }
            eulaEnglishLang = !eulaEnglishLang;
        }

        private void handleLanguageBtn() {
            ToggleButton langButton = FindViewById<ToggleButton>(Resource.Id.chkState);
            // Checked means English is the current language.
            langButton.Checked = LanguageUtils.GetLanguage() == "en";
            if (!LanguageUtils.HasManyLanguages()) {
                langButton.Enabled = false;
            }
            langButton.SetOnClickListener(new ButtonOnClickListener(() => {
                if (langButton.Checked) {
                    LanguageUtils.SetInternationalLanguage();
                } else {
                    LanguageUtils.SetLocalLanguage();
                }
                
                // The chosen language becomes the default Locale and is written into the resources
                // configuration, so strings resolve in it. The screen is then closed and opened
                // again, so its views are rebuilt in the new language.
                Locale newLocale = new Locale(LanguageUtils.GetLanguage());
                Locale.Default = newLocale;
                // The version branch only changes how the locale is written into the
                // configuration; UpdateConfiguration then applies it to this activity's resources.
                if (VersionCheck.IsVersionSdkAbove(BuildVersionCodes.M)) {
                    Resources.Configuration.Locale = newLocale;
                    CreateConfigurationContext(Resources.Configuration);
                } else {
                    Resources.Configuration.SetLocale(newLocale);
                }
                Resources.UpdateConfiguration(Resources.Configuration, Resources.DisplayMetrics);

                // Restarting the app to change all settings
                Finish();
                Reload();
            }));
        }

        protected virtual void Reload() {
            // Closes this screen and asks the MvvmCross dispatcher for a default request of the
            // same view model type, which opens a new instance of the screen.
            Finish();
            var mvxViewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            mvxViewDispatcher.ShowViewModel(MvxViewModelRequest<TViewModel>.GetDefaultRequest());
        }

        public bool OnTouch(View v, MotionEvent e) {
            bool showMinimalMenuOnly = Boolean.Parse(LanguageUtils.LocalizedString("showMinimalMenuOnly"));
            if (e.Action == MotionEventActions.Down) {

                // We are on admin mode
                bool isAdmin = AppManager.instance.settings.IsAdmin;
                bool isOperator = AppManager.instance.settings.IsOperator;
                // An admin or operator skips the gesture: any touch down opens the admin screen at
                // once.
                if (isAdmin || isOperator) {
                    GoAdminExecution();
                    return true;
                } // we are not and shouldn't be in admin

                long curMillis = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;

                // A new series starts when none is running or more than 1500 ms have passed since
                // the series' first tap. Later taps do not move startMillis, so the whole series
                // must fit in that window.
                if (startMillis == 0 ||
                        curMillis - startMillis > doublePressInterval_ms) {
                    startMillis = curMillis;
                    count = 8;
                } else {
                    if (adminModeToast != null)
                        adminModeToast.Cancel();
                    // Toasts appear only near the end. Trace from 8: taps 2 to 4 count down to 5
                    // silently, taps 5 to 9 show 5, 4, 3, 2 and 1, and the ninth tap reaches 0.
                    if (count < 6) {
                        adminModeToast = Toast.MakeText(this, "Admin mode in " + count + " ...", ToastLength.Short);
                        adminModeToast.Show();
                    }
                    count--;
                }

                // At 0 the series is cleared, so the next tap starts over, and the admin screen
                // opens.
                if (count == 0) {
                    adminModeToast.Cancel();
                    Toast.MakeText(this, "Admin mode triggered!", ToastLength.Long).Show();
                    startMillis = 0;

                    GoAdminExecution();
                    return true;
                }
                // Every touch down is consumed; other actions return false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins the side menu to this screen: the entries whose ids are in hiddenLayouts are
        /// hidden here, the others lead to their helpers (history, scan cart, a new order, the
        /// language, the EULA, push to POS, and the hidden close-app area). It also takes the
        /// screen's picker and scan animation, pauses scanning while the drawer is open, asks for
        /// the camera when the screen scans, and goes to the splash screen without an app user.
        /// </summary>
        protected void HandleMenu(System.Collections.Generic.LinkedList<int> hiddenLayouts) {
            // Picker and animation are taken first, because the drawer listener and the permission
            // request below rely on them.
            picker = GetPicker();
            scanAnimationView = GetScanAnimation();
            FindViewById<DrawerLayout>(Resource.Id.drawer_layout).AddDrawerListener(this);
            // Every id in hiddenLayouts must exist in the current layout, because the lookup is
            // used without a null check.
            foreach (int id in hiddenLayouts) {
                FindViewById(id).Visibility = ViewStates.Gone;
            }
            // These handlers cast ViewModel to MenuViewModel, so screens that show these entries
            // need a view model of that type.
            OnMenuClick(Resource.Id.historyLayout, HistoryClicked);
            OnMenuClick(Resource.Id.scanCartLayout, () => {
                CloseDrawer();
                Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(MvxViewModelRequest<ScanCartViewModel>.GetDefaultRequest());
            });
            // A new order needs confirmation; the drawer closes only when the user agrees.
            OnMenuClick(Resource.Id.resetOrderButton, () => Mvx.Resolve<ISmartPopup>().ConfirmDisplayer((ok) => {
                if (ok) {
                    CloseDrawer();
                    (ViewModel as MenuViewModel).NewOrder.Execute();
                }
            }, new NewOrderSmartException(), ViewModel));
            OnMenuClick(Resource.Id.pushToPosBtn, () => (ViewModel as MenuViewModel).PushToPos.Execute());
            // Hidden tap area for the close-app gesture.
            OnMenuClick(Resource.Id.invisibleView, closeApp);
            handleLanguageBtn();
            HandleEULA();
            if (picker != null) {
                RequestCameraPermissionAsync();
            }
            showSplashIfNecessary();
        }

        private void OnMenuClick(int id, Action action) {
            // Entries missing from the layout are skipped, so a screen can leave menu items out.
            View view = FindViewById(id);
            if (view != null) {
                view.SetOnClickListener(new ButtonOnClickListener(action));
            }
        }

        protected void CloseDrawer() {
            // The layout must contain drawer_layout; the start drawer is closed only if it is
            // open.
            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            if (drawer.IsDrawerOpen(GravityCompat.Start)) {
                drawer.CloseDrawer(GravityCompat.Start);
            }
        }

        public void ResumeScanning() {
            // Without a picker, both scanning calls do nothing. The animation view is shown or
            // removed along with the scanning state.
            if (picker != null) {
                picker.ResumeScanning();
                addScanAnimation();
            }
        }

        public void PauseScanning () {
            if (picker != null) {
                picker.PauseScanning();
                removeScanAnimation();
            }
        }

        /// <summary>
        /// Scanning pauses while a barcode is typed; Done hands it to ManualBarcodeEntered, an
        /// empty barcode adds nothing.
        /// </summary>
        protected void showManualBarcodeDialog() {
            PauseScanning();
            var dialog = VersionCheck.CreateDialog(this);
            View view = LayoutInflater.Inflate(Resource.Layout.manual_barcode_popup_view, null);
            var barcodeEditText = view.FindViewById<EditText>(Resource.Id.BarcodeEditText);
            view.FindViewById<Button>(Resource.Id.closeButton).SetOnClickListener(new ButtonOnClickListener(dialog.Dismiss));
            view.FindViewById<Button>(Resource.Id.doneButton).SetOnClickListener(new ButtonOnClickListener(() => {
                string barcode = Mvx.Resolve<IItemBarcoderUtil>().ManageManualBarcode(barcodeEditText.Text.Trim());
                dialog.Dismiss();
                if (barcode.Length > 0) {
                    ManualBarcodeEntered(barcode);
                }
            }));
            dialog.SetOnDismissListener(new DialogOnDismissListener(ResumeScanning));
            dialog.SetView(view);
            dialog.Show();
        }

        protected virtual void ManualBarcodeEntered(string barcode) {
        }

        protected virtual void removeScanAnimation () {
            // The animation's parent is assumed to be a RelativeLayout. An animation that is
            // already detached is left as it is, so repeated pauses are harmless.
            if (scanAnimationView != null) {
                if (scanAnimationView.Parent != null) {
                    RelativeLayout parent = (RelativeLayout)scanAnimationView.Parent;
                    parent.RemoveView(scanAnimationView);
                }
            }
        }

        protected virtual void addScanAnimation() {
            if (scanAnimationView != null) {
                // The animation is added only when detached, so repeated resumes never add it
                // twice.
                if (scanAnimationView.Parent == null) {
                    picker.AddView(scanAnimationView);
                }
            }
        }

        /// <summary>
        /// Default for screens without a scanner. A picker returned here turns on scanning, the
        /// permission request and the drawer's pause and resume.
        /// </summary>
        protected virtual ScanditSDKAutoAdjustingBarcodePicker GetPicker() {
            return null;
        }

        protected virtual ScanAnimation GetScanAnimation() {
            return null;
        }

        public void OnDrawerClosed(View drawerView) {
            ResumeScanning();
        }

        public virtual void OnDrawerOpened(View drawerView) {
            TextView idTextView = FindViewById<TextView>(Resource.Id.textViewOrderCount);
            // Order count texts of 3 or more characters shrink by 6.5 dip for each character
            // beyond 2, starting from 30. For example, 3 characters give 23.5 dip and 4 give 17.
            if(idTextView != null && idTextView.Text.Length >= 3) {
                float textSize = 30 - 6.5f * (idTextView.Text.Length - 2);
                idTextView.SetTextSize(ComplexUnitType.Dip, textSize);
            }
            PauseScanning();
        }

    private void closeApp() {
        var now = DateTime.Now.TimeOfDay;
        // Unlike the admin gesture, the window slides: each tap must come within 1.5 s of the
        // previous one, or the count restarts at 10. Trace: the first tap sets 10, and taps 2 to
        // 11 count down. Taps 10 and 11 show toasts for 2 and 1, and the eleventh tap unloads the
        // app.
        if (TimeSpan.Compare(now, maxTimeToCloseApp) == 1) {
            maxTimeToCloseApp = now.Add(TimeSpan.FromSeconds(1.5));
            closingAppCount = 10;
        } else {
            maxTimeToCloseApp = now.Add(TimeSpan.FromSeconds(1.5));
            if (closingAppToast != null)
                closingAppToast.Cancel();
            if (closingAppCount < 3) {
                closingAppToast = Toast.MakeText(this, "Closing app in " + closingAppCount + " ...", ToastLength.Short);
                closingAppToast.Show();
            }
            closingAppCount--;
        }

        if (closingAppCount == 0) {
            Mvx.Resolve<IAppUnloader>().Unload();
        }
    }

    private void showSplashIfNecessary() {
        // This is only relevant if we went into the application through the app icon
        if (AppManager.instance.appUser == null) {
            // Without an app user, the splash screen is requested and the redirect is traced with
            // this activity's name.
            Mvx.Resolve<IReleaseOrder>().ShowSplashScreen();
            Mvx.Trace("App user is null in " + LocalClassName + "\nGoing to splash screen");
        }
    }

    /// <summary>
    /// Slide and state changes need no handling; only opening and closing affect scanning.
    /// </summary>
    public void OnDrawerSlide(View drawerView, float slideOffset) {
    }

    public void OnDrawerStateChanged(int newState) {
    }
}
}
