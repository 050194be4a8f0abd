// Replacement of MvvmCross 3's Cirrious.MvvmCross.ViewModels: view models with change
// notification and navigation, commands, the application and its start, view model requests and
// the loader that builds a view model (constructor, Init by parameter name, Start).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

namespace Cirrious.MvvmCross.ViewModels
{
	/// <summary>An object that raises PropertyChanged, on the UI thread.</summary>
	public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
		{
			RaisePropertyChanged(MemberName(property.Body));
		}

		protected void RaisePropertyChanged(string whichProperty)
		{
			RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));
		}

		/// <summary>Raises PropertyChanged on the UI thread.</summary>
		protected void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
		{
			InvokeOnMainThread(() =>
			{
				var handler = PropertyChanged;
				if (handler != null)
				{
					handler(this, changedArgs);
				}
			});
		}

		/// <summary>Tells that every property changed (an empty property name).</summary>
		protected void RaiseAllPropertiesChanged()
		{
			RaisePropertyChanged(new PropertyChangedEventArgs(string.Empty));
		}

		internal static string MemberName(Expression body)
		{
			while (body is UnaryExpression)
			{
				body = ((UnaryExpression)body).Operand;
			}
			var member = body as MemberExpression;
			if (member == null)
			{
				throw new ArgumentException("The expression must be a property: " + body);
			}
			return member.Member.Name;
		}
	}

	/// <summary>An object that can show view models.</summary>
	public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
	{
		protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
		{
			return ShowViewModel(typeof(TViewModel), parameterValuesObject);
		}

		protected bool ShowViewModel<TViewModel>(IDictionary<string, string> parameterValues) where TViewModel : IMvxViewModel
		{
			return ShowViewModel(typeof(TViewModel), parameterValues);
		}

		/// <summary>
		/// Asks the view dispatcher to show the view model; the parameters (a dictionary or an object
		/// whose properties are read) become the request's ParameterValues.
		/// </summary>
		protected bool ShowViewModel(Type viewModelType, object parameterValuesObject = null)
		{
			var request = new MvxViewModelRequest(viewModelType, MvxViewModelRequest.ToDictionary(parameterValuesObject));
			return Mvx.Resolve<Cirrious.MvvmCross.Views.IMvxViewDispatcher>().ShowViewModel(request);
		}
	}

	/// <summary>A view model.</summary>
	public interface IMvxViewModel
	{
		void Start();
	}

	/// <summary>A view model: Init(...) takes the request's parameters by name, then Start runs.</summary>
	public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
	{
		public virtual void Start()
		{
		}
	}

	/// <summary>A request to show a view model, with its parameters.</summary>
	public class MvxViewModelRequest
	{
		public MvxViewModelRequest(Type viewModelType, IDictionary<string, string> parameterValues)
		{
			ViewModelType = viewModelType;
			ParameterValues = parameterValues ?? new Dictionary<string, string>();
		}

		public Type ViewModelType { get; set; }

		public IDictionary<string, string> ParameterValues { get; set; }

		/// <summary>A dictionary as it is; an object by its public properties (values as invariant text).</summary>
		internal static IDictionary<string, string> ToDictionary(object parameters)
		{
			if (parameters == null)
			{
				return new Dictionary<string, string>();
			}
			var dictionary = parameters as IDictionary<string, string>;
			if (dictionary != null)
			{
				return new Dictionary<string, string>(dictionary);
			}
			return parameters.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
				.ToDictionary(p => p.Name, p => Convert.ToString(p.GetValue(parameters), CultureInfo.InvariantCulture));
		}
	}

	/// <summary>A request for the view model T.</summary>
	public class MvxViewModelRequest<TViewModel> : MvxViewModelRequest where TViewModel : IMvxViewModel
	{
		public MvxViewModelRequest() : base(typeof(TViewModel), null)
		{
		}

		public static MvxViewModelRequest GetDefaultRequest()
		{
			return new MvxViewModelRequest<TViewModel>();
		}
	}

	/// <summary>Builds view models for requests.</summary>
	public static class MvxViewModelLoader
	{
		/// <summary>Constructs the view model (constructor injection), calls Init with the parameters by name, then Start.</summary>
		public static IMvxViewModel LoadViewModel(MvxViewModelRequest request)
		{
			var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
			CallInit(viewModel, request.ParameterValues ?? new Dictionary<string, string>());
			viewModel.Start();
			return viewModel;
		}

		private static void CallInit(object viewModel, IDictionary<string, string> values)
		{
			var inits = viewModel.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Init");
			foreach (var init in inits)
			{
				var ps = init.GetParameters();
				object[] args;
				if (ps.Length == 1 && !IsSimple(ps[0].ParameterType))
				{
					var holder = Activator.CreateInstance(ps[0].ParameterType);
					foreach (var p in ps[0].ParameterType.GetProperties().Where(p => p.CanWrite))
					{
						string v;
						if (values.TryGetValue(p.Name, out v))
						{
							p.SetValue(holder, Parse(v, p.PropertyType));
						}
					}
					args = new[] { holder };
				}
				else
				{
					args = ps.Select(p =>
					{
						string v;
						if (values.TryGetValue(p.Name, out v))
						{
							return Parse(v, p.ParameterType);
						}
						Mvx.Trace("Missing parameter " + p.Name + " for " + viewModel.GetType().Name + ".Init");
						return p.IsOptional ? p.DefaultValue : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
					}).ToArray();
				}
				try
				{
					init.Invoke(viewModel, args);
				}
				catch (TargetInvocationException e)
				{
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
		}

		private static bool IsSimple(Type t)
		{
			t = Nullable.GetUnderlyingType(t) ?? t;
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(Guid) || t == typeof(DateTime);
		}

		private static object Parse(string text, Type type)
		{
			var t = Nullable.GetUnderlyingType(type) ?? type;
			if (text == null)
			{
				return null;
			}
			if (t == typeof(string))
			{
				return text;
			}
			if (t.IsEnum)
			{
				return Enum.Parse(t, text, true);
			}
			if (t == typeof(Guid))
			{
				return Guid.Parse(text);
			}
			return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>The app: it registers its services and its start.</summary>
	public interface IMvxApplication
	{
		void Initialize();
	}

	/// <summary>A base app with RegisterAppStart.</summary>
	public abstract class MvxApplication : IMvxApplication
	{
		public virtual void Initialize()
		{
		}

		protected void RegisterAppStart(IMvxAppStart appStart)
		{
			Mvx.RegisterSingleton<IMvxAppStart>(appStart);
		}
	}

	/// <summary>What the app shows first.</summary>
	public interface IMvxAppStart
	{
		void Start(object hint = null);
	}

	/// <summary>A command.</summary>
	public interface IMvxCommand : ICommand
	{
		void Execute();
	}

	/// <summary>A command that runs an action.</summary>
	public class MvxCommand : IMvxCommand
	{
		private readonly Action execute;
		private readonly Func<bool> canExecute;

		public MvxCommand(Action execute, Func<bool> canExecute = null)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter) { return canExecute == null || canExecute(); }

		public void Execute(object parameter)
		{
			if (CanExecute(parameter))
			{
				execute();
			}
		}

		public void Execute() { Execute(null); }
	}

	/// <summary>A command that runs an action with a parameter.</summary>
	public class MvxCommand<T> : IMvxCommand
	{
		private readonly Action<T> execute;
		private readonly Func<T, bool> canExecute;

		public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter) { return canExecute == null || canExecute(Cast(parameter)); }

		private static T Cast(object parameter) { return parameter is T ? (T)parameter : default(T); }

		public void Execute(object parameter)
		{
			if (CanExecute(parameter))
			{
				execute(Cast(parameter));
			}
		}

		public void Execute() { Execute(null); }
	}
}

namespace Cirrious.MvvmCross.Views
{
	/// <summary>Shows view models: it starts the view (activity) of the request's view model.</summary>
	public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
	{
		bool ShowViewModel(Cirrious.MvvmCross.ViewModels.MvxViewModelRequest request);
	}

	/// <summary>A view with a view model.</summary>
	public interface IMvxView
	{
	}
}
