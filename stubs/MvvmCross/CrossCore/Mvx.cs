// Replacement of MvvmCross 3's Cirrious.CrossCore: the Mvx service locator and trace, the simple
// IoC container, the CreatableTypes registration chain, exceptions and the main-thread dispatcher.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Cirrious.CrossCore
{
	/// <summary>The service locator: resolves and registers services in the IoC container, and traces.</summary>
	public static class Mvx
	{
		private static IoC.MvxSimpleIoCContainer Container
		{
			get { return IoC.MvxSimpleIoCContainer.Instance ?? IoC.MvxSimpleIoCContainer.Initialize(); }
		}

		public static T Resolve<T>() where T : class { return (T)Container.Resolve(typeof(T)); }

		public static void RegisterSingleton<T>(T instance) where T : class { Container.RegisterSingleton(typeof(T), instance); }
		public static object IocConstruct(Type type) { return Container.IocConstruct(type); }

		public static void Trace(string message, params object[] args) { Write("mvx:Diagnostic", message, args); }
		public static void Warning(string message, params object[] args) { Write("mvx:Warning", message, args); }
		public static void Error(string message, params object[] args) { Write("mvx:Error", message, args); }

		/// <summary>Writes to standard error when DEVICE_LOG is set, else to the debug output.</summary>
		private static void Write(string level, string message, object[] args)
		{
			string text = message;
			if (args != null && args.Length > 0)
			{
				try
				{
					text = string.Format(message, args);
				}
				catch (FormatException)
				{
				}
			}
			if (Environment.GetEnvironmentVariable("DEVICE_LOG") != null)
			{
				Console.Error.WriteLine(level + ": " + text);
			}
			else
			{
				System.Diagnostics.Debug.WriteLine(level + ": " + text);
			}
		}
	}
}

namespace Cirrious.CrossCore.Exceptions
{
	/// <summary>An exception of the framework.</summary>
	public class MvxException : Exception
	{
		public MvxException(string message) : base(message) { }
	}

	/// <summary>A service that the container cannot resolve.</summary>
	public class MvxIoCResolveException : MvxException
	{
		public MvxIoCResolveException(string message) : base(message) { }
	}
}

namespace Cirrious.CrossCore.IoC
{
	/// <summary>Options of the container (none are used).</summary>
	public interface IMvxIocOptions
	{
	}

	/// <summary>The IoC container: singletons, lazy singletons and types by interface, with constructor injection.</summary>
	public class MvxSimpleIoCContainer
	{
		private readonly Dictionary<Type, Func<object>> resolvers = new Dictionary<Type, Func<object>>();

		/// <summary>The container of this process, or null before Initialize.</summary>
		public static MvxSimpleIoCContainer Instance { get; private set; }

		static MvxSimpleIoCContainer()
		{
			Android.OS.DeviceProcess.OnStart(() => Instance = null);
		}

		/// <summary>Creates the process's container once; later calls return it.</summary>
		public static MvxSimpleIoCContainer Initialize(IMvxIocOptions options = null)
		{
			if (Instance == null)
			{
				Instance = new MvxSimpleIoCContainer();
			}
			return Instance;
		}

		public bool CanResolve(Type type)
		{
			lock (resolvers)
			{
				return resolvers.ContainsKey(type);
			}
		}

		public object Resolve(Type type)
		{
			Func<object> resolver;
			lock (resolvers)
			{
				if (!resolvers.TryGetValue(type, out resolver))
				{
					throw new Exceptions.MvxIoCResolveException("Failed to resolve type " + type.FullName);
				}
			}
			return resolver();
		}

		public void RegisterSingleton(Type type, object instance)
		{
			lock (resolvers)
			{
				resolvers[type] = () => instance;
			}
		}

		public void RegisterType(Type type, Func<object> constructor)
		{
			lock (resolvers)
			{
				resolvers[type] = constructor;
			}
		}

		/// <summary>Creates the type by its public constructor with the most parameters that the container can resolve.</summary>
		public object IocConstruct(Type type)
		{
			var ctors = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length);
			foreach (var ctor in ctors)
			{
				var ps = ctor.GetParameters();
				if (ps.All(p => CanResolve(p.ParameterType) || p.IsOptional))
				{
					var args = ps.Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue).ToArray();
					try
					{
						return ctor.Invoke(args);
					}
					catch (TargetInvocationException e)
					{
						System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
				}
			}
			throw new Exceptions.MvxIoCResolveException("Failed to construct " + type.FullName + ": no constructor whose parameters can be resolved");
		}
	}

	/// <summary>A service type and the type that implements it.</summary>
	public class ServiceTypeAndImplementationTypePair
	{
		public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
		{
			ServiceTypes = serviceTypes;
			ImplementationType = implementationType;
		}

		public List<Type> ServiceTypes { get; private set; }

		public Type ImplementationType { get; private set; }
	}

	/// <summary>The registration chain: CreatableTypes().EndingWith(...).AsInterfaces().RegisterAsLazySingleton().</summary>
	public static class MvxTypeExtensions
	{
		/// <summary>The assembly's non-abstract classes with a public constructor.</summary>
		public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
		{
			return assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructors().Length > 0);
		}

		public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
		{
			return types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));
		}

		/// <summary>Each type with the interfaces it implements.</summary>
		public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
		{
			return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
		}

		/// <summary>Registers each implementation as one lazy singleton for all its service types.</summary>
		public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
		{
			var container = MvxSimpleIoCContainer.Initialize();
			foreach (var pair in pairs.ToList())
			{
				var implementation = pair.ImplementationType;
				var lazy = new Lazy<object>(() => container.IocConstruct(implementation), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
				foreach (var service in pair.ServiceTypes)
				{
					container.RegisterType(service, () => lazy.Value);
				}
			}
		}
	}
}

namespace Cirrious.CrossCore.Core
{
	/// <summary>Runs actions on the UI thread.</summary>
	public interface IMvxMainThreadDispatcher
	{
		bool RequestMainThreadAction(Action action);
	}

	/// <summary>
	/// The device's UI-thread dispatcher: an action runs at once on the UI thread, else it is posted
	/// there; its exceptions are masked with a warning, as the framework does.
	/// </summary>
	public class MvxMainThreadDispatcher : IMvxMainThreadDispatcher
	{
		public static readonly MvxMainThreadDispatcher Instance = new MvxMainThreadDispatcher();

		public bool RequestMainThreadAction(Action action)
		{
			var looper = Android.OS.Looper.MainLooper;
			if (looper.IsCurrentThread)
			{
				Masked(action);
			}
			else
			{
				new Android.OS.Handler(looper).Post(() => Masked(action));
			}
			return true;
		}

		private static void Masked(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Mvx.Warning("Exception masked " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
			}
		}
	}

	/// <summary>An object that can run code on the UI thread.</summary>
	public abstract class MvxMainThreadDispatchingObject
	{
		protected IMvxMainThreadDispatcher Dispatcher
		{
			get { return MvxMainThreadDispatcher.Instance; }
		}

		protected void InvokeOnMainThread(Action action)
		{
			Dispatcher.RequestMainThreadAction(action);
		}
	}
}

namespace Cirrious.CrossCore.Platform
{
	/// <summary>A namespace the app imports; it holds nothing the app uses.</summary>
	internal static class Namespace
	{
	}
}

namespace Cirrious.CrossCore.Plugins
{
	/// <summary>A namespace the app imports; it holds nothing the app uses.</summary>
	internal static class Namespace
	{
	}
}

namespace Cirrious.CrossCore.Converters
{
	/// <summary>A namespace the app imports; it holds nothing the app uses.</summary>
	internal static class Namespace
	{
	}
}

namespace Cirrious.CrossCore.Droid.Platform
{
	/// <summary>The activity on top of the app's task.</summary>
	public interface IMvxAndroidCurrentTopActivity
	{
		Android.App.Activity Activity { get; }
	}

	/// <summary>The top activity as the device's task stack keeps it through the activity lifecycle.</summary>
	public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
	{
		public Android.App.Activity Activity
		{
			get { return Android.App.TaskStack.Top; }
		}
	}
}
