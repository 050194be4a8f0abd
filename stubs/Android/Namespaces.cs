// Stand-in of Mono.Android: namespaces that the app imports and whose types it does not use here.
// A namespace reaches another assembly only through a type, so each holds an internal marker.
namespace Android.Telephony
{
	/// <summary>
	/// Like every marker below, it declares no public type, so no type that Mono.Android has in
	/// these namespaces resolves against this stub.
	/// </summary>
	internal static class Namespace
	{
	}
}

namespace Android.Text.Method
{
	internal static class Namespace
	{
	}
}

namespace Java.Net
{
	internal static class Namespace
	{
	}
}

namespace Android.Text.Format
{
	internal static class Namespace
	{
	}
}

namespace Java.Util.Concurrent
{
	internal static class Namespace
	{
	}
}

namespace Android.Support.V4.Content.Res
{
	internal static class Namespace
	{
	}
}

namespace Android.Hardware
{
	internal static class Namespace
	{
	}
}

namespace Android.Collections
{
	internal static class Namespace
	{
	}
}

namespace Android.Views.Animations
{
	internal static class Namespace
	{
	}
}

namespace Android.Locations
{
	internal static class Namespace
	{
	}
}

namespace Android.Net.Http
{
	internal static class Namespace
	{
	}
}

namespace Android.Icu.Util
{
	internal static class Namespace
	{
	}
}

namespace Android.Icu.Text
{
	internal static class Namespace
	{
	}
}

namespace Android.Bluetooth
{
	internal static class Namespace
	{
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	internal static class Namespace
	{
	}
}

namespace Java.Lang.Reflect
{
	internal static class Namespace
	{
	}
}

namespace Android.Support.V4.Graphics.Drawable
{
	internal static class Namespace
	{
	}
}

namespace Android.Support.V7.App
{
	internal static class Namespace
	{
	}
}

namespace Android.Text.Style
{
	internal static class Namespace
	{
	}
}

namespace Android.Media
{
	internal static class Namespace
	{
	}
}

namespace Android.Preferences
{
	internal static class Namespace
	{
	}
}

namespace Android.Animation
{
	internal static class Namespace
	{
	}
}
