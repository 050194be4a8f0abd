namespace Shared
{
	/// <summary>
	/// The sampler's scan screen, where an item is scanned to be weighed (its screen is not in this app).
	/// </summary>
	public class GarnonoScanViewModel : BaseViewModel
	{
	}
}
