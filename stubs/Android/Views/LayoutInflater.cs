// Stand-in of Android.Views.LayoutInflater: builds real view trees from the app's
// Resources/layout/<name>.xml, by the name of the Resource.Layout field with the given id.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
	/// <summary>Turns layout XML into views.</summary>
	public class LayoutInflater : Java.Lang.Object
	{
		private static readonly string[] WidgetNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

		public LayoutInflater(Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }

		public static LayoutInflater From(Context context)
		{
			return new LayoutInflater(context);
		}

		public View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		/// <summary>
		/// Builds the layout's views; with attachToRoot the tree is added to root and root is returned,
		/// otherwise the new tree's top view.
		/// </summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			string path = ResourceTable.LayoutPath(resource);
			if (path == null || !System.IO.File.Exists(path))
			{
				throw new Resources.NotFoundException("Layout resource ID #0x" + resource.ToString("x") + (path == null ? "" : " (" + path + ")"));
			}
			var top = XDocument.Load(path).Root;
			// A merge root is inflated into root even when root is null or attachToRoot is false,
			// and root is returned; Android throws an InflateException in those cases.
			if (top.Name.LocalName == "merge")
			{
				InflateChildren(top, root);
				return root;
			}
			var view = Create(top);
			if (view is ViewGroup)
			{
				InflateChildren(top, (ViewGroup)view);
			}
			view.OnFinishInflate();
			if (root != null && attachToRoot)
			{
				root.AddView(view);
				return root;
			}
			return view;
		}

		private void InflateChildren(XElement element, ViewGroup parent)
		{
			foreach (var child in element.Elements())
			{
				if (child.Name.LocalName == "include")
				{
					string layout = Attr(child, "layout");
					int id = ResourceTable.IdOf("layout", layout.Substring(layout.IndexOf('/') + 1));
					var included = Inflate(id, parent, false);
					// Of the include element's own attributes, only id is applied here; Android
					// also applies its layout_width, layout_height and other layout_ attributes to
					// the included view.
					string idText = Attr(child, "id");
					if (idText != null)
					{
						included.Id = ResolveId(idText);
					}
					if (included != parent)
					{
						parent.AddView(included);
					}
					continue;
				}
				// A requestFocus element is skipped here; Android gives the focus to the parent
				// view.
				if (child.Name.LocalName == "requestFocus")
				{
					continue;
				}
				var view = Create(child);
				parent.AddView(view);
				if (view is ViewGroup)
				{
					InflateChildren(child, (ViewGroup)view);
				}
				view.OnFinishInflate();
			}
		}

		private static string Attr(XElement e, string localName)
		{
			var a = e.Attributes().FirstOrDefault(x => x.Name.LocalName == localName);
			return a == null ? null : a.Value;
		}

		private View Create(XElement element)
		{
			var attrs = new AttributeSet();
			foreach (var a in element.Attributes())
			{
				if (!a.IsNamespaceDeclaration)
				{
					attrs.Add(a.Name.LocalName, a.Value);
				}
			}
			string tag = element.Name.LocalName == "view" ? Attr(element, "class") : element.Name.LocalName;
			var type = FindViewType(tag);
			if (type == null)
			{
				throw new InflateException("Binary XML file: Error inflating class " + tag);
			}
			var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
			if (ctor == null)
			{
				throw new InflateException("Binary XML file: Error inflating class " + tag + " (no (Context, IAttributeSet) constructor)");
			}
			try
			{
				return (View)ctor.Invoke(new object[] { Context, attrs });
			}
			catch (TargetInvocationException e)
			{
				throw new InflateException("Binary XML file: Error inflating class " + tag + ": " + e.InnerException.Message, e.InnerException);
			}
		}

		/// <summary>
		/// The view type of a layout tag: a plain widget name is a stand-in widget; a Java class name of
		/// the Android libraries is its stand-in by capitalised namespace; any other full name is a
		/// type of the loaded assemblies.
		/// </summary>
		public static Type FindViewType(string tag)
		{
			var android = typeof(View).Assembly;
			if (tag.IndexOf('.') < 0)
			{
				foreach (var ns in WidgetNamespaces)
				{
					var t = android.GetType(ns + tag);
					if (t != null)
					{
						return t;
					}
				}
				return null;
			}
			if (tag.StartsWith("android.", StringComparison.Ordinal))
			{
				var parts = tag.Split('.');
				for (int i = 0; i < parts.Length - 1; i++)
				{
					parts[i] = char.ToUpperInvariant(parts[i][0]) + parts[i].Substring(1);
				}
				var t = android.GetType(string.Join(".", parts));
				if (t != null)
				{
					return t;
				}
			}
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				var t = asm.GetType(tag, false, false);
				if (t != null)
				{
					return t;
				}
			}
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				var t = asm.GetType(tag, false, true);
				if (t != null)
				{
					return t;
				}
			}
			return null;
		}

		/// <summary>The id of "@+id/x", "@id/x" or "@android:id/x".</summary>
		public static int ResolveId(string text)
		{
			if (text.StartsWith("@android:id/", StringComparison.Ordinal))
			{
				var f = typeof(Android.Resource.Id).GetField(Capitalise(text.Substring(12)));
				return f == null ? 0 : (int)f.GetValue(null);
			}
			string name = text.Substring(text.IndexOf('/') + 1);
			int id = ResourceTable.IdOf("id", name);
			if (id == 0)
			{
				throw new InflateException("No Resource.Id." + name + " in the app's designer");
			}
			return id;
		}

		private static string Capitalise(string s)
		{
			return string.Concat(s.Split('_').Select(p => p.Length == 0 ? p : char.ToUpperInvariant(p[0]) + p.Substring(1)));
		}

		/// <summary>The text of "@string/x" (by the current locale), or the literal text.</summary>
		public static string ResolveText(Context context, string text)
		{
			if (text.StartsWith("@string/", StringComparison.Ordinal))
			{
				int id = ResourceTable.IdOf("string", text.Substring(8));
				return context.Resources.GetString(id);
			}
			return text.StartsWith("\\@", StringComparison.Ordinal) ? text.Substring(1) : text;
		}

		/// <summary>A layout size: match_parent, wrap_content, or a dimension ("48dp", "@dimen/x").</summary>
		public static int ParseSize(Context context, string text)
		{
			// A missing size counts as match_parent here; Android throws when layout_width or
			// layout_height is missing.
			if (text == null || text == "match_parent" || text == "fill_parent")
			{
				return ViewGroup.LayoutParams.MatchParent;
			}
			if (text == "wrap_content")
			{
				return ViewGroup.LayoutParams.WrapContent;
			}
			if (text.StartsWith("@dimen/", StringComparison.Ordinal))
			{
				return context.Resources.GetDimensionPixelSize(ResourceTable.IdOf("dimen", text.Substring(7)));
			}
			return (int)Math.Round(ResourceTable.ParseDimension(text, context.Resources.DisplayMetrics));
		}
	}

	/// <summary>A layout that cannot be inflated.</summary>
	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException(string message) : base(message)
		{
		}

		/// <summary>
		/// The inner exception is dropped here, unlike Android's InflateException, which keeps it
		/// as the cause.
		/// </summary>
		public InflateException(string message, Exception inner) : base(message)
		{
		}
	}
}

namespace Android
{
	/// <summary>The platform's permission names.</summary>
	public static class Manifest
	{
		public static class Permission
		{
			public const string Camera = "android.permission.CAMERA";
		}
	}

	/// <summary>The platform's own resources.</summary>
	public sealed class Resource
	{
		/// <summary>The platform's ids.</summary>
		public sealed class Id
		{
			public const int Content = 16908290;
			public const int Text1 = 16908308;
			public const int Title = 16908310;
			public const int Message = 16908299;
			public const int Custom = 16908331;
			public const int Button1 = 16908313;
			public const int Button2 = 16908314;
			public const int Button3 = 16908315;
		}
	}
}
