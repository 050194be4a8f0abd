/*
 * App-start object for MvvmCross. On every start it opens SplashScreenViewModel and ignores the
 * hint.
 */
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;

using Acr.UserDialogs;
using Cirrious.MvvmCross.Droid.Views;
using Android.Content;
using Android.Telephony;

namespace Shared {
	public class iOSAppStart : MvxNavigatingObject, IMvxAppStart {
        public iOSAppStart() {
        }

        public void Start(object hint = null) {
            // Any hint, including null, leads to the same splash screen.
            ShowViewModel<SplashScreenViewModel>();
        }

    }
}
