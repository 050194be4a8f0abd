/*
 * Serializable record of a barcode with its description and price.
 */
using System;

namespace Shared
{
	[Serializable]
	public class Deposit
	{
		public string barcode {get;set;}
		public string description {get;set;}
		public double price {get;set;}
	}
}
