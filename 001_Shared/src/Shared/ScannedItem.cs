using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// A line of an order: the item, how many were scanned and what they cost.
	/// </summary>
	public class ScannedItem
	{
		public Item item {get;set;}
		public string scannedBarcode {get;set;}
		public int quantity {get;set;}
		public int adminVerificationQuantity {get;set;}
		public int pos {get;set;}
		public double price {get;set;}
		public double unitPrice {get;set;}
		public double weight {get;set;}
		public bool isWeightedItem {get;set;}
		public List<Promotion> promotions {get;set;}
		public bool hasDeposit {get;set;}
		public Deposit deposit {get;set;}

		public ScannedItem ()
		{
		}
	}
}
