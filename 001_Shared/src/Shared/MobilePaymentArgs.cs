using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// A card payment as the card form hands it on: the card (digits only), CVV, expiry as MMYY,
	/// the price in cents, whether the buyer is captured, the currency and the order's id.
	/// </summary>
	public class MobilePaymentArgs
	{
		public MobilePaymentArgs(string cardNo, string cvv, string exp, string salePrice, bool captureBuyer, string currency, string orderId, IDictionary<string, string> fields)
		{
			CreditCardNo = cardNo;
			CreditCardCvv = cvv;
			CreditCardExp = exp;
			SalePrice = salePrice;
			CaptureBuyer = captureBuyer;
			Currency = currency;
			OrderId = orderId;
		}

		public string CreditCardNo { get; private set; }
		public string CreditCardCvv { get; private set; }
		public string CreditCardExp { get; private set; }
		public string SalePrice { get; private set; }
		public bool CaptureBuyer { get; private set; }
		public string Currency { get; private set; }
		public string OrderId { get; private set; }
	}
}
