/*
 * Error-level exception using the inherited CreditCardNumberInvalidExpDateExceptionCode from
 * MobilePaymentSmartException.
 */
namespace Shared
{
    public class CreditCardInvalidExpDateSmartException : MobilePaymentSmartException
    {
        public CreditCardInvalidExpDateSmartException()
        {
            level = ExceptionLevel.Error;
            code = CreditCardNumberInvalidExpDateExceptionCode;
		}
    }
}
