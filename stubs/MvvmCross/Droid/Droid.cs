// Replacement of MvvmCross 3's Android layer (Cirrious.MvvmCross.Droid): the setup, the view
// dispatcher that starts a view model's activity, MvxActivity and MvxSplashScreenActivity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Platform
{
	/// <summary>
	/// The app's setup: created with the application context; initialised once per process (IoC,
	/// dispatcher, top activity, messenger and web browser plugins, the app and its views).
	/// </summary>
	public abstract class MvxAndroidSetup
	{
		private bool initialized;

		protected MvxAndroidSetup(Context applicationContext)
		{
		}

		protected abstract IMvxApplication CreateApp();

		/// <summary>The assemblies that hold the views (activities); by default the setup's assembly.</summary>
		protected virtual Assembly[] GetViewAssemblies()
		{
			return new[] { GetType().Assembly };
		}

		/// <summary>This assembly's creatable types (for the registration chain).</summary>
		protected IEnumerable<Type> CreatableTypes()
		{
			return Cirrious.CrossCore.IoC.MvxTypeExtensions.CreatableTypes(GetType().Assembly);
		}

		protected virtual void InitializeLastChance()
		{
		}

		/// <summary>Initialises the framework and the app, once.</summary>
		public virtual void Initialize()
		{
			if (initialized)
			{
				return;
			}
			initialized = true;
			Cirrious.CrossCore.IoC.MvxSimpleIoCContainer.Initialize();
			Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(MvxMainThreadDispatcher.Instance);
			Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
			Mvx.RegisterSingleton<Cirrious.MvvmCross.Plugins.Messenger.IMvxMessenger>(new Cirrious.MvvmCross.Plugins.Messenger.MvxMessengerHub());
			var views = new Cirrious.MvvmCross.Droid.Views.MvxAndroidViewsContainer(GetViewAssemblies().Distinct());
			Mvx.RegisterSingleton<IMvxViewDispatcher>(new Cirrious.MvvmCross.Droid.Views.MvxAndroidViewDispatcher(views));
			var app = CreateApp();
			Mvx.RegisterSingleton<IMvxApplication>(app);
			app.Initialize();
			InitializeLastChance();
		}
	}

	/// <summary>The process's one setup: the app's MvxAndroidSetup subclass, made with the application context.</summary>
	public static class MvxAndroidSetupSingleton
	{
		private static MvxAndroidSetup setup;

		static MvxAndroidSetupSingleton()
		{
			DeviceProcess.OnStart(() => setup = null);
		}

		/// <summary>Creates the setup (once) from the MvxAndroidSetup subclass in the app's assemblies.</summary>
		public static MvxAndroidSetup EnsureSingletonAvailable(Context applicationContext)
		{
			if (setup == null)
			{
				var type = AppDomain.CurrentDomain.GetAssemblies()
					.Where(a => !a.IsDynamic)
					.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
					.FirstOrDefault(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract);
				if (type == null)
				{
					throw new Cirrious.CrossCore.Exceptions.MvxException("No MvxAndroidSetup subclass in the app");
				}
				setup = (MvxAndroidSetup)Activator.CreateInstance(type, applicationContext);
			}
			return setup;
		}

		/// <summary>Creates and initialises the setup, once per process.</summary>
		public static MvxAndroidSetup EnsureInitialized(Context applicationContext)
		{
			var s = EnsureSingletonAvailable(applicationContext);
			s.Initialize();
			return s;
		}
	}
}

namespace Cirrious.MvvmCross.Droid.Views
{
	/// <summary>Finds each view model's activity: the activity whose ViewModel property has that type.</summary>
	public class MvxAndroidViewsContainer
	{
		public const string ExtrasKey = "MvxLaunchData";
		private static readonly Dictionary<string, MvxViewModelRequest> requests = new Dictionary<string, MvxViewModelRequest>();
		private static int next;
		private readonly Dictionary<Type, Type> views = new Dictionary<Type, Type>();

		static MvxAndroidViewsContainer()
		{
			DeviceProcess.OnStart(() => { lock (requests) { requests.Clear(); } });
		}

		public MvxAndroidViewsContainer(IEnumerable<Assembly> assemblies)
		{
			foreach (var type in assemblies.SelectMany(a => a.GetTypes()))
			{
				if (type.IsAbstract || !typeof(MvxActivity).IsAssignableFrom(type) || type.ContainsGenericParameters)
				{
					continue;
				}
				var vm = ViewModelTypeOf(type);
				if (vm != null && !vm.IsAbstract && !vm.IsInterface && !views.ContainsKey(vm))
				{
					views[vm] = type;
				}
			}
		}

		/// <summary>The type of the most derived ViewModel property of the activity type, or null for IMvxViewModel.</summary>
		public static Type ViewModelTypeOf(Type activityType)
		{
			for (var t = activityType; t != null; t = t.BaseType)
			{
				var p = t.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (p != null)
				{
					return p.PropertyType == typeof(IMvxViewModel) ? null : p.PropertyType;
				}
			}
			return null;
		}

		public Type GetViewType(Type viewModelType)
		{
			Type view;
			return views.TryGetValue(viewModelType, out view) ? view : null;
		}

		internal static string Store(MvxViewModelRequest request)
		{
			lock (requests)
			{
				string key = (++next).ToString();
				requests[key] = request;
				return key;
			}
		}

		/// <summary>The request an activity was started with, else the default request of its view model type.</summary>
		public static MvxViewModelRequest RequestFrom(Intent intent, Type activityType)
		{
			string key = intent == null ? null : intent.GetStringExtra(ExtrasKey);
			MvxViewModelRequest request;
			lock (requests)
			{
				if (key != null && requests.TryGetValue(key, out request))
				{
					return request;
				}
			}
			var vm = ViewModelTypeOf(activityType);
			return vm == null ? null : new MvxViewModelRequest(vm, null);
		}
	}

	/// <summary>Shows a view model by starting its activity with an intent that carries the request.</summary>
	public class MvxAndroidViewDispatcher : IMvxViewDispatcher
	{
		private readonly MvxAndroidViewsContainer views;

		public MvxAndroidViewDispatcher(MvxAndroidViewsContainer views)
		{
			this.views = views;
		}

		public bool RequestMainThreadAction(Action action)
		{
			return MvxMainThreadDispatcher.Instance.RequestMainThreadAction(action);
		}

		public bool ShowViewModel(MvxViewModelRequest request)
		{
			return RequestMainThreadAction(() =>
			{
				var viewType = views.GetViewType(request.ViewModelType);
				if (viewType == null)
				{
					Mvx.Trace("No view for " + request.ViewModelType.FullName + ": nothing is shown");
					return;
				}
				var context = (Context)TaskStack.Top ?? Application.Context;
				var intent = new Intent(context, viewType);
				intent.PutExtra(MvxAndroidViewsContainer.ExtrasKey, MvxAndroidViewsContainer.Store(request));
				if (!(context is Activity))
				{
					intent.AddFlags(ActivityFlags.NewTask);
				}
				context.StartActivity(intent);
			});
		}
	}

	/// <summary>
	/// An activity with a view model: in OnCreate it builds its view model from the request of its
	/// intent (constructor, Init, Start), sets it, then calls OnViewModelSet.
	/// </summary>
	public class MvxActivity : Activity, IMvxView, IMvxBindingContextOwner
	{
		private IMvxViewModel viewModel;

		public MvxActivity()
		{
			BindingContext = new MvxBindingContext();
		}

		public IMvxBindingContext BindingContext { get; set; }

		/// <summary>The view model; setting it sets the binding context and calls OnViewModelSet.</summary>
		public IMvxViewModel ViewModel
		{
			get { return viewModel; }
			set
			{
				viewModel = value;
				BindingContext.DataContext = value;
				OnViewModelSet();
			}
		}

		protected virtual void OnViewModelSet()
		{
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			if (this is MvxSplashScreenActivity)
			{
				return;
			}
			Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetupSingleton.EnsureInitialized(ApplicationContext);
			var request = MvxAndroidViewsContainer.RequestFrom(Intent, GetType());
			if (request != null)
			{
				ViewModel = MvxViewModelLoader.LoadViewModel(request);
			}
		}

		protected override void OnDestroy()
		{
			BindingContext.ClearAllBindings();
			base.OnDestroy();
		}
	}

	/// <summary>
	/// The first screen: it creates the app's Setup with the application context, shows its layout,
	/// initialises the setup once resumed and then runs the app start.
	/// </summary>
	public abstract class MvxSplashScreenActivity : MvxActivity
	{
		protected const int NoContent = 0;
		private readonly int resourceId;
		private bool resumed;
		private bool started;

		protected MvxSplashScreenActivity(int resourceId = NoContent)
		{
			this.resourceId = resourceId;
		}

		protected override void OnCreate(Bundle bundle)
		{
			Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
			base.OnCreate(bundle);
			if (resourceId != NoContent)
			{
				SetContentView(resourceId);
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			resumed = true;
			if (!started)
			{
				started = true;
				new Handler(Looper.MainLooper).Post(() =>
				{
					Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetupSingleton.EnsureInitialized(ApplicationContext);
					InitializationComplete();
				});
			}
		}

		protected override void OnPause()
		{
			resumed = false;
			base.OnPause();
		}

		/// <summary>Runs the app start, if the splash screen is still resumed.</summary>
		public virtual void InitializationComplete()
		{
			if (!resumed)
			{
				return;
			}
			TriggerFirstNavigate();
		}

		protected virtual void TriggerFirstNavigate()
		{
			Mvx.Resolve<IMvxAppStart>().Start();
		}
	}
}
