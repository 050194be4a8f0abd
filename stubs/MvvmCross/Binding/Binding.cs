// Replacement of MvvmCross 3's fluent bindings (Cirrious.MvvmCross.Binding.BindingContext):
// CreateBinding / CreateBindingSet, Bind / For / To / Apply. A binding sets its target from the
// view model at once and again on each PropertyChanged along its source path.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
	/// <summary>The data context (view model) that an owner's bindings read.</summary>
	public interface IMvxBindingContext
	{
		object DataContext { get; set; }
		event EventHandler DataContextChanged;
		void RegisterBinding(object target, IDisposable binding);
		void ClearAllBindings();
	}

	/// <summary>An object with a binding context (an MvxActivity).</summary>
	public interface IMvxBindingContextOwner
	{
		IMvxBindingContext BindingContext { get; set; }
	}

	/// <summary>A data context and the bindings made on it.</summary>
	public class MvxBindingContext : IMvxBindingContext
	{
		private readonly List<IDisposable> bindings = new List<IDisposable>();
		private object dataContext;

		public event EventHandler DataContextChanged;

		public object DataContext
		{
			get { return dataContext; }
			set
			{
				dataContext = value;
				var h = DataContextChanged;
				if (h != null)
				{
					h(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The target argument is ignored in this stub, which only keeps the binding, while
		/// MvvmCross stores each binding together with its target.
		/// </summary>
		public void RegisterBinding(object target, IDisposable binding)
		{
			bindings.Add(binding);
		}

		public void ClearAllBindings()
		{
			foreach (var b in bindings)
			{
				b.Dispose();
			}
			bindings.Clear();
		}
	}

	/// <summary>CreateBinding and CreateBindingSet on a binding context owner.</summary>
	public static class MvxBindingContextOwnerExtensions
	{
		/// <summary>A binding whose target is the owner itself.</summary>
		public static MvxFluentBindingDescription<TOwner> CreateBinding<TOwner>(this TOwner owner) where TOwner : class, IMvxBindingContextOwner
		{
			return new MvxFluentBindingDescription<TOwner>(owner, owner);
		}

		/// <summary>A binding of the target.</summary>
		public static MvxFluentBindingDescription<TTarget> CreateBinding<TTarget>(this IMvxBindingContextOwner owner, TTarget target) where TTarget : class
		{
			return new MvxFluentBindingDescription<TTarget>(owner, target);
		}

		/// <summary>A set of bindings of views of TOwner to the view model TSource.</summary>
		public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner) where TOwner : class, IMvxBindingContextOwner
		{
			return new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);
		}
	}

	/// <summary>The target property and the source path of one binding.</summary>
	public abstract class MvxBaseFluentBindingDescription<TTarget> where TTarget : class
	{
		protected readonly IMvxBindingContextOwner Owner;
		protected readonly TTarget Target;
		protected string TargetName;
		protected string SourcePath;

		protected MvxBaseFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target)
		{
			Owner = owner;
			Target = target;
		}

		/// <summary>Makes the binding: the target is set now and on each change of the source.</summary>
		public void Apply()
		{
			// Without For or To this stub warns and binds nothing, whereas MvvmCross falls back to
			// the view's default binding property when For is missing.
			if (TargetName == null || SourcePath == null)
			{
				Mvx.Warning("Binding of " + typeof(TTarget).Name + " lacks For or To: nothing bound");
				return;
			}
			var binding = new MvxPropertyBinding(Owner.BindingContext, Target, TargetName, SourcePath);
			Owner.BindingContext.RegisterBinding(Target, binding);
			binding.Start();
		}

		internal static string PathOf(LambdaExpression expression)
		{
			var parts = new List<string>();
			Expression body = expression.Body;
			while (true)
			{
				while (body is UnaryExpression)
				{
					body = ((UnaryExpression)body).Operand;
				}
				var member = body as MemberExpression;
				if (member == null)
				{
					break;
				}
				parts.Insert(0, member.Member.Name);
				body = member.Expression;
			}
			return string.Join(".", parts);
		}
	}

	/// <summary>A binding of a target to a property path of the data context.</summary>
	public class MvxFluentBindingDescription<TTarget> : MvxBaseFluentBindingDescription<TTarget> where TTarget : class
	{
		public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target) : base(owner, target)
		{
		}

		public MvxFluentBindingDescription<TTarget> For(Expression<Func<TTarget, object>> targetProperty)
		{
			TargetName = PathOf(targetProperty);
			return this;
		}

		public MvxFluentBindingDescription<TTarget> To<TSource>(Expression<Func<TSource, object>> sourceProperty)
		{
			SourcePath = PathOf(sourceProperty);
			return this;
		}
	}

	/// <summary>A binding of a target to a property path of the view model TSource.</summary>
	public class MvxFluentBindingDescription<TTarget, TSource> : MvxBaseFluentBindingDescription<TTarget> where TTarget : class
	{
		public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target) : base(owner, target)
		{
		}

		public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
		{
			TargetName = PathOf(targetProperty);
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
		{
			SourcePath = PathOf(sourceProperty);
			return this;
		}

		internal void ApplyFromSet()
		{
			Apply();
		}
	}

	/// <summary>A set of bindings on one owner, applied together.</summary>
	public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : class, IMvxBindingContextOwner
	{
		private readonly TOwner owner;
		private readonly List<Action> descriptions = new List<Action>();

		public MvxFluentBindingDescriptionSet(TOwner owner)
		{
			this.owner = owner;
		}

		public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target) where TTarget : class
		{
			var d = new MvxFluentBindingDescription<TTarget, TSource>(owner, target);
			descriptions.Add(d.ApplyFromSet);
			return d;
		}

		public void Apply()
		{
			foreach (var d in descriptions)
			{
				d();
			}
			descriptions.Clear();
		}
	}

	/// <summary>
	/// One live binding: it follows the source path through each object that raises PropertyChanged
	/// and sets the target member (converted) on the UI thread; an EditText's Text is bound both ways.
	/// </summary>
	internal class MvxPropertyBinding : IDisposable
	{
		private readonly IMvxBindingContext context;
		private readonly object target;
		private readonly string targetName;
		private readonly string[] path;
		private readonly List<INotifyPropertyChanged> watched = new List<INotifyPropertyChanged>();
		private bool disposed;
		private bool updatingSource;

		public MvxPropertyBinding(IMvxBindingContext context, object target, string targetName, string sourcePath)
		{
			this.context = context;
			this.target = target;
			this.targetName = targetName;
			path = sourcePath.Split('.');
		}

		public void Start()
		{
			context.DataContextChanged += OnDataContextChanged;
			var edit = target as Android.Widget.EditText;
			// Only an EditText's Text writes back to the view model in this stub, while MvvmCross
			// also binds other targets both ways, such as a CompoundButton's Checked.
			if (edit != null && targetName == "Text")
			{
				edit.TextChanged += OnTargetTextChanged;
			}
			Rewatch();
			UpdateTarget();
		}

		public void Dispose()
		{
			disposed = true;
			context.DataContextChanged -= OnDataContextChanged;
			var edit = target as Android.Widget.EditText;
			if (edit != null)
			{
				edit.TextChanged -= OnTargetTextChanged;
			}
			Unwatch();
		}

		private void OnDataContextChanged(object sender, EventArgs e)
		{
			Rewatch();
			UpdateTarget();
		}

		private void Unwatch()
		{
			foreach (var w in watched)
			{
				w.PropertyChanged -= OnSourceChanged;
			}
			watched.Clear();
		}

		/// <summary>Listens to every object along the path that raises PropertyChanged.</summary>
		private void Rewatch()
		{
			Unwatch();
			object current = context.DataContext;
			for (int i = 0; i < path.Length && current != null; i++)
			{
				var inpc = current as INotifyPropertyChanged;
				if (inpc != null)
				{
					inpc.PropertyChanged += OnSourceChanged;
					watched.Add(inpc);
				}
				if (i < path.Length - 1)
				{
					bool found;
					current = Read(current, path[i], out found);
				}
			}
		}

		private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
		{
			int index = watched.IndexOf(sender as INotifyPropertyChanged);
			if (index < 0 || (!string.IsNullOrEmpty(e.PropertyName) && index < path.Length && e.PropertyName != path[index]))
			{
				return;
			}
			Rewatch();
			UpdateTarget();
		}

		private static object Read(object source, string name, out bool found)
		{
			found = false;
			if (source == null)
			{
				return null;
			}
			var type = source.GetType();
			var p = FindProperty(type, name);
			if (p != null && p.CanRead && p.GetIndexParameters().Length == 0)
			{
				found = true;
				return p.GetValue(source);
			}
			var f = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
			if (f != null)
			{
				found = true;
				return f.GetValue(source);
			}
			return null;
		}

		private static PropertyInfo FindProperty(Type type, string name)
		{
			for (var t = type; t != null; t = t.BaseType)
			{
				var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (p != null)
				{
					return p;
				}
			}
			return null;
		}

		private void UpdateTarget()
		{
			if (disposed || updatingSource)
			{
				return;
			}
			object current = context.DataContext;
			if (current == null)
			{
				return;
			}
			foreach (var part in path)
			{
				bool found;
				var next = Read(current, part, out found);
				if (!found)
				{
					Mvx.Warning("Binding: no property " + part + " on " + current.GetType().Name);
					return;
				}
				current = next;
				if (current == null)
				{
					break;
				}
			}
			var value = current;
			MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() => SetTarget(value));
		}

		private void SetTarget(object value)
		{
			if (disposed)
			{
				return;
			}
			var p = FindProperty(target.GetType(), targetName);
			if (p != null && p.CanWrite)
			{
				object converted;
				if (TryConvert(value, p.PropertyType, out converted))
				{
					p.SetValue(target, converted);
				}
				return;
			}
			var f = target.GetType().GetField(targetName, BindingFlags.Public | BindingFlags.Instance);
			if (f != null)
			{
				object converted;
				if (TryConvert(value, f.FieldType, out converted))
				{
					f.SetValue(target, converted);
				}
				return;
			}
			Mvx.Warning("Binding: no writable " + targetName + " on " + target.GetType().Name);
		}

		private void OnTargetTextChanged(object sender, Android.Text.TextChangedEventArgs e)
		{
			object source = context.DataContext;
			for (int i = 0; i < path.Length - 1 && source != null; i++)
			{
				bool found;
				source = Read(source, path[i], out found);
			}
			if (source == null)
			{
				return;
			}
			var p = FindProperty(source.GetType(), path[path.Length - 1]);
			object converted;
			if (p != null && p.CanWrite && TryConvert(((Android.Widget.TextView)target).Text, p.PropertyType, out converted))
			{
				updatingSource = true;
				try
				{
					p.SetValue(source, converted);
				}
				finally
				{
					updatingSource = false;
				}
			}
		}

		/// <summary>The conversions the bound pairs need: to text, to bool (numbers non-zero, objects non-null), and numbers.</summary>
		internal static bool TryConvert(object value, Type type, out object result)
		{
			result = null;
			var underlying = Nullable.GetUnderlyingType(type) ?? type;
			if (value == null)
			{
				result = type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
				if (type == typeof(string))
				{
					result = "";
				}
				return true;
			}
			if (type.IsInstanceOfType(value))
			{
				result = value;
				return true;
			}
			if (underlying == typeof(string))
			{
				result = Convert.ToString(value, CultureInfo.CurrentCulture);
				return true;
			}
			if (underlying == typeof(bool))
			{
				if (value is string)
				{
					result = !string.IsNullOrEmpty((string)value);
				}
				else if (value is IConvertible && !(value is string))
				{
					result = Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
				}
				else
				{
					result = true;
				}
				return true;
			}
			try
			{
				result = underlying.IsEnum ? Enum.ToObject(underlying, value) : Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
				return true;
			}
			catch (Exception e)
			{
				Mvx.Warning("Binding: cannot convert " + value.GetType().Name + " to " + type.Name + ": " + e.Message);
				return false;
			}
		}
	}
}

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
	/// <summary>A namespace the app imports; it holds nothing the app uses.</summary>
	internal static class Namespace
	{
	}
}
