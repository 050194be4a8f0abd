using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// The server's state of an order.
	/// </summary>
	public class SmartOrder
	{
		public long id {get;set;}
		public double totalPrice {get;set;}
		public double totalGrossPrice {get;set;}
		public int totalItems {get;set;}
		public List<ScannedItem> items {get;set;}
		public Cart cart {get;set;}
		public Store store {get;set;}
		public Validation validation {get;set;}
		public bool pushed {get;set;}
		public string memberId {get;set;}
		public string checkoutTimeStr {get;set;}
		public List<ItemErrorDto> itemErrors {get;set;}
		public OrderStatus status {get;set;}
		public List<AbstractInterventionResult> interventionResults {get;set;}
		public List<PriceReductionReward> rewards {get;set;}
	}

	/// <summary>
	/// Where an order stands: open while shopping, pending at the POS, paid, or expired once released.
	/// </summary>
	public enum OrderStatus
	{
		Open,
		Pending,
		Paid,
		Expired
	}
}
