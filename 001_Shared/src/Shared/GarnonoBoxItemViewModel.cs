namespace Shared
{
	/// <summary>
	/// The sampler's item weighing screen (its screen is not in this app).
	/// </summary>
	public class GarnonoBoxItemViewModel : BaseViewModel
	{
	}
}
