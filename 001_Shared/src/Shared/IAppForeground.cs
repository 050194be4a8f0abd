namespace Shared
{
	/// <summary>
	/// Tells whether the app is in the foreground.
	/// </summary>
	public interface IAppForeground
	{
		bool IsAppForeground(string packageName);
	}
}
