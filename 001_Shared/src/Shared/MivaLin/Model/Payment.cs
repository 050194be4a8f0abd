/*
 * Internal holder for one payment against an order: authorization number, token and amount as a
 * double.
 */
using System;
namespace Shared.MivaLin.Model
{
    class Payment
    {
        public long orderId { get; set; }
        public String paymentAuthNo { get; set; }
        public String paymentToken { get; set; }
        public Double amount { get; set; }

        public Payment(long orderId, String paymentAuthNo, String paymentToken, Double amount)
        {
            this.orderId = orderId;
            this.paymentAuthNo = paymentAuthNo;
            this.paymentToken = paymentToken;
            this.amount = amount;
        }
    }
}
