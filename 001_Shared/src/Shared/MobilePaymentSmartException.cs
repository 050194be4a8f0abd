/*
 * Card-entry errors for mobile payment. The abstract base reserves the 5000x codes, and each
 * subclass constructor sets the Error level and its own code. SmartConfig maps that code to
 * localized title and description keys.
 */
using System;

namespace Shared
{
	[Serializable]
	public abstract class MobilePaymentSmartException : SmartException
	{
		protected MobilePaymentSmartException ()
		{
		}

        /// <summary>
        /// The codes cover card type, number, expiry date and CVV, running from 50001 to 50006.
        /// </summary>
        protected static readonly int CreditCardTypeNotSelectedExceptionCode   = 50001;
        protected static readonly int CreditCardNumberNotFilledExceptionCode   = 50002;
        protected static readonly int CreditCardNumberInvalidExceptionCode     = 50003;
        protected static readonly int CreditCardNumberInvalidExpDateExceptionCode = 50004;
        protected static readonly int CreditCardCvvNotFilledExceptionCode = 50005;
        protected static readonly int CreditCardCvvInvalidExceptionCode = 50006;
	}

	[Serializable]
	public class CreditCardTypeNotSelectedSmartException : MobilePaymentSmartException
	{
		public CreditCardTypeNotSelectedSmartException ()
		{
			level = ExceptionLevel.Error;
			code = CreditCardTypeNotSelectedExceptionCode;
		}
	}

	[Serializable]
	public class CreditCardNumberNotFilledSmartException : MobilePaymentSmartException
	{
		public CreditCardNumberNotFilledSmartException ()
		{
			level = ExceptionLevel.Error;
			code = CreditCardNumberNotFilledExceptionCode;
		}
	}
}
