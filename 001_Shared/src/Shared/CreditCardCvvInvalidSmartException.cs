/*
 * Error-level exception whose code constant is inherited from MobilePaymentSmartException.
 */
namespace Shared
{
    public class CreditCardCvvInvalidSmartException : MobilePaymentSmartException
    {
        public CreditCardCvvInvalidSmartException()
        {
            level = ExceptionLevel.Error;
            code = CreditCardCvvInvalidExceptionCode;
		}
    }
}
