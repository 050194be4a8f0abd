namespace Shared
{
	/// <summary>
	/// Unloads the app when it closes.
	/// </summary>
	public interface IAppUnloader
	{
		void Unload();
	}
}
