namespace Shared
{
	/// <summary>
	/// Scans the code of the shopper's cart (the side menu's scan cart entry).
	/// </summary>
	public class ScanCartViewModel : MenuViewModel
	{
	}
}
