/*
 * Configures MvvmCross on Android for this app: the constructor fills the IoC container with
 * services and utility singletons, CreateApp supplies the shared application object, and
 * GetViewAssemblies widens where views are looked up.
 */
using System.Reflection;
using System.Collections.Generic;
using Android.Content;
using Cirrious.CrossCore.IoC;
using Shared;

namespace com.mivalin.android.checkpoint
{
	public class Setup : Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetup
	{
		public Setup(Context applicationContext) : base(applicationContext)
		{
			// Initializes the IoC container before any registration below is made.
			MvxSimpleIoCContainer.Initialize(null);

			// Registers each creatable type whose name ends in "Service" under its interfaces,
			// built on first resolve.
			CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();

			Cirrious.CrossCore.Mvx.RegisterSingleton<ILanguageUtil>(new com.mivalin.android.core.LanguageUtil(applicationContext));

			new com.mivalin.android.core.BaseSetup();
			// This resolve needs an IChargerListener registration from the steps above, so it must
			// stay after them.
			Cirrious.CrossCore.Mvx.Resolve<IChargerListener>().Register();
			AppUpdaterService.Schedule(applicationContext);

			Cirrious.CrossCore.Mvx.RegisterSingleton<ILocalizationUtil>(new com.mivalin.android.core.LocalizationUtil(applicationContext));

			Cirrious.CrossCore.Mvx.RegisterSingleton<IItemBarcoderUtil>(new DefaultItemBarcoderUtil());

			Cirrious.CrossCore.Mvx.RegisterSingleton<IImageURLResolver>(new ImageUrlResolverByBarcodeGoogleStorage());
			Cirrious.CrossCore.Mvx.RegisterSingleton<IAsyncLoader>(new DemoServerAsyncLoader());

			Cirrious.CrossCore.Mvx.RegisterSingleton<com.mivalin.android.core.IEulaLocalization>(new CheckpointEulaLocalization());

			ScanditBarcodePicker.Android.ScanditLicense.AppKey = "YOUR_SCANDIT_APP_KEY";
		}

		protected override Cirrious.MvvmCross.ViewModels.IMvxApplication CreateApp()
		{
			return new Shared.App();
		}

		public void initialize()
		{

		}

		protected override Assembly[] GetViewAssemblies()
		{
			// Adds the assembly containing MainActivity to the base list so views defined there
			// are found too.
			return new List<Assembly>(base.GetViewAssemblies())
			{
				typeof(com.mivalin.android.core.MainActivity).Assembly
			}.ToArray();
		}	
	}
}
