/*
 * Base MvvmCross activity typed to its view model. On creation it leaves fullscreen, reapplies the
 * current language, and, when the SDK check against M passes, sets right-to-left layout for
 * Hebrew. Helpers apply a bold or regular asset font across a view tree, convert dp to pixels,
 * query foreground state and hide the keyboard on Done. Pausing hides any HUD left by a previous
 * screen.
 */
using System;
using System.Linq;
using Shared;

using Cirrious.MvvmCross.Droid.Views;
using Android.OS;
using Shared.MivaLin.Utils;
using Android.Graphics;
using Android.Provider;
using Settings = Android.Provider.Settings;
using Android.Views;
using Cirrious.CrossCore;
using System.Resources;
using Android.Content;
using Android.App;
using Android.Widget;
using Android.Content.Res;
using Android.Text;
using Android.Views.InputMethods;
using Android.Runtime;

namespace com.mivalin.android.core
{
    public abstract class BaseView<TViewModel> : MvxActivity , IBaseView<TViewModel> where TViewModel : BaseViewModel
    {
        /// <summary>
        /// Shadows the base ViewModel with a typed version; the getter's cast throws if another
        /// type was assigned.
        /// </summary>
        public new TViewModel ViewModel {
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Window.ClearFlags(WindowManagerFlags.Fullscreen);

            ILanguageUtil langUtils = Mvx.Resolve<ILanguageUtil>();
            // Passes the current language back to SetLanguage, reapplying it each time an activity
            // is created.
            langUtils.SetLanguage(langUtils.GetLanguage());

            // Direction is set only when the SDK check passes; otherwise the default direction
            // stays.
            if (VersionCheck.IsVersionSdkAbove(BuildVersionCodes.M))
            {
                if (LanguageUtils.GetLanguage().Equals("he"))
                {
                    Window.DecorView.LayoutDirection = LayoutDirection.Rtl;
                }
                else
                {
                    Window.DecorView.LayoutDirection = LayoutDirection.Ltr;
                }
            }
        }

        public void overrideFonts(bool bold, ViewGroup vg = null)
        {
            if (vg == null)
                vg = (ViewGroup)((ViewGroup)this.FindViewById(Android.Resource.Id.Content)).GetChildAt(0);

            Typeface newTypeface = null;
            ILocalizationUtil localizationUtil = Mvx.Resolve<ILocalizationUtil>();
            if (bold){
                newTypeface = Typeface.CreateFromAsset(this.Assets, localizationUtil.GetBoldFontName());
            } else {
                newTypeface = Typeface.CreateFromAsset(this.Assets, localizationUtil.GetRegularFontName());
            }

            // Recurses into nested groups. TextView subclasses such as Button and EditText also
            // match the is check and get the font.
            for (var i = 0; i < vg.ChildCount; i++)
            {
                var child = vg.GetChildAt(i);

                if (child is TextView)
                {
                    TextView tv = (TextView)child;
                    tv.Typeface = newTypeface;
                }
                else if (child is ViewGroup)
                {
                    overrideFonts(bold, (ViewGroup)child);
                }
            }

        }

        /// <summary>
        /// Switches brightness mode to 1 if it is not already, then sets this window's brightness
        /// to 0.55. Any exception is only logged as a warning.
        /// </summary>
        private void setBrightness()
        {
            try
            {
                int mode = Settings.System.GetInt(ContentResolver, Settings.System.ScreenBrightnessMode);
                if (mode != 1)
                {
                    Settings.System.PutInt(ContentResolver, Settings.System.ScreenBrightnessMode, 1);
                }
                WindowManagerLayoutParams layoutParams = Window.Attributes;

                layoutParams.ScreenBrightness = (float)0.55; //override to default SYSTEM brightness
                Window.Attributes = layoutParams;


            } catch(Exception e)
            {
                Mvx.Warning("Failed overriding phone brightness settings", e);
            }
        }

        public bool isForeground(string packageName)
        {
            return Mvx.Resolve<IAppForeground>().IsAppForeground(packageName);
        }

        public int convertDpToPixel(float dp) {
            float px = dp * Resources.DisplayMetrics.Density;
            // For example, 10 dp at density 2.75 gives 27.5, which rounds to 28.
            return (int) System.Math.Round(px);
        }

        protected override void OnPause()
        {
            Mvx.Resolve<IHud>().Hide(); //In case a hud was left hanging from previous screen 
            //(This can occur when moving between activities)
            base.OnPause();
        }

		/// <summary>
		/// Intended as an EditorAction handler; only the Done action closes the keyboard.
		/// </summary>
		protected void CloseKeyboardOnDonePressed(object sender, TextView.EditorActionEventArgs e)
		{
			if (e.ActionId == ImeAction.Done)
			{
                CloseKeyboard();
			}
		}

		/// <summary>
		/// Hides keyboard if opened
		/// </summary>
		private void CloseKeyboard()
		{
			var inputManager = (InputMethodManager)this.GetSystemService(Context.InputMethodService);

			var view = CurrentFocus;

			// With nothing focused, a new unattached View supplies the window token.
			if (view == null)
			{
				view = new View(this);
			}

			inputManager.HideSoftInputFromWindow(view.WindowToken, 0);
			inputManager.ShowSoftInputFromInputMethod(view.WindowToken, 0);
		}
	}
}
