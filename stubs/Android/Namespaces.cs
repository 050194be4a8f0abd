// Stand-in of Mono.Android: namespaces that the app imports and whose types it does not use here.
// A namespace reaches another assembly only through a type, so each holds an internal marker.
namespace Android.Telephony
{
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
