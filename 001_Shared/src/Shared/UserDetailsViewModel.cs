namespace Shared
{
	/// <summary>
	/// Pays by card (the payment screens follow).
	/// </summary>
	public class UserDetailsViewModel : MenuViewModel
	{
	}
}
