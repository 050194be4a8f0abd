namespace Shared
{
	/// <summary>
	/// A row of the store's active orders, as the admin dashboard lists them.
	/// </summary>
	public class OrderSearchResult
	{
		public long id {get;set;}
		public long totalItems {get;set;}
		public double totalPrice {get;set;}
		public string validationReason {get;set;}
		public double weightGap {get;set;}
	}
}
