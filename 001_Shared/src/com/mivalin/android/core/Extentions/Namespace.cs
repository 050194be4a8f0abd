namespace com.mivalin.android.core.Extentions
{
	/// <summary>
	/// The app's extension methods; what the screens use of them (Dictionary's GetValueOrDefault)
	/// .NET gives itself, so the namespace holds only this marker.
	/// </summary>
	internal static class Namespace
	{
	}
}
