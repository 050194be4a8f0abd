namespace Shared
{
	/// <summary>
	/// The shopper's past orders (the side menu's history entry).
	/// </summary>
	public class HistoricalTransactionsViewModel : MenuViewModel
	{
	}
}
