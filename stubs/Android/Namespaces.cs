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

namespace Android.Media
{
	internal static class Namespace
	{
	}
}
