namespace Shared
{
	/// <summary>
	/// The settings, where staff sign in.
	/// </summary>
	public class SettingsViewModel : BaseViewModel
	{
	}
}
