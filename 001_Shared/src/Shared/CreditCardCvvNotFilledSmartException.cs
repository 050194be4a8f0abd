/*
 * Error-level exception whose code constant is inherited from MobilePaymentSmartException.
 */
namespace Shared
{
    public class CreditCardCvvNotFilledSmartException : MobilePaymentSmartException
    {
        public CreditCardCvvNotFilledSmartException()
        {
            level = ExceptionLevel.Error;
            code = CreditCardCvvNotFilledExceptionCode;
		}
    }
}
