namespace Shared
{
	/// <summary>
	/// Returns the app to its splash screen once an order is released.
	/// </summary>
	public interface IReleaseOrder
	{
		void ShowSplashScreen();
	}
}
