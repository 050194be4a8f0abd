using Acr.UserDialogs;
using Cirrious.CrossCore;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Registers the services that every app of the family shares: the popups and their dialogs,
    /// the HUD, the charger, the order release, the unloader and the foreground check.
    /// </summary>
    public class BaseSetup
    {
        public BaseSetup()
        {
            var popups = new PopupApplicationObject();
            Mvx.RegisterSingleton<ISmartPopup>(popups);
            Mvx.RegisterSingleton<IPopupSource>(popups);

            IUserDialogs userDialogs = new NewCustomUserDialog();
            Mvx.RegisterSingleton<IUserDialogs>(userDialogs);
            Mvx.RegisterSingleton<SmartPopup>(new SmartPopup(userDialogs));

            Mvx.RegisterSingleton<IHud>(new Hud(userDialogs));
            Mvx.RegisterSingleton<IChargerListener>(new ChargerListener());
            Mvx.RegisterSingleton<IReleaseOrder>(new ReleaseOrder());
            Mvx.RegisterSingleton<IAppUnloader>(new AppUnloader());
            Mvx.RegisterSingleton<IAppForeground>(new AppForeground());
        }
    }

    /// <summary>
    /// The HUD: the dialogs' loading indicator.
    /// </summary>
    public class Hud : IHud
    {
        private readonly IUserDialogs userDialogs;

        public Hud(IUserDialogs userDialogs)
        {
            this.userDialogs = userDialogs;
        }

        public void Show(string title)
        {
            userDialogs.ShowLoading(title);
        }

        public void SetTitle(string title)
        {
            userDialogs.ShowLoading(title);
        }

        public void Hide()
        {
            userDialogs.HideLoading();
        }
    }

    /// <summary>
    /// Returns to the splash screen, where the device signs in again.
    /// </summary>
    public class ReleaseOrder : IReleaseOrder
    {
        public void ShowSplashScreen()
        {
            var dispatcher = Mvx.Resolve<Cirrious.MvvmCross.Views.IMvxViewDispatcher>();
            dispatcher.ShowViewModel(Cirrious.MvvmCross.ViewModels.MvxViewModelRequest<SplashScreenViewModel>.GetDefaultRequest());
        }
    }

    /// <summary>
    /// Closes the app: finishes the task of the activity on top.
    /// </summary>
    public class AppUnloader : IAppUnloader
    {
        public void Unload()
        {
            Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity.FinishAffinity();
        }
    }

    /// <summary>
    /// The app is in the foreground while one of its activities is on top.
    /// </summary>
    public class AppForeground : IAppForeground
    {
        public bool IsAppForeground(string packageName)
        {
            var top = Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity;
            return top != null && top.PackageName == packageName;
        }
    }
}
