namespace Shared
{
	/// <summary>
	/// The sampler's settings, opened after the admin password (its screen is not in this app).
	/// </summary>
	public class GarnonoSettingsViewModel : BaseViewModel
	{
	}
}
