namespace Shared
{
	/// <summary>
	/// The checkout's answer when the cart could not be verified.
	/// </summary>
	public class EwpsViewModel : MenuViewModel
	{
	}
}
