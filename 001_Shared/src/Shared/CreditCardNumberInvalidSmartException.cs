/*
 * Error-level exception whose code constant is inherited from MobilePaymentSmartException.
 */
namespace Shared
{
    public class CreditCardNumberInvalidSmartException : MobilePaymentSmartException
    {
        public CreditCardNumberInvalidSmartException()
        {
            level = ExceptionLevel.Error;
            code = CreditCardNumberInvalidExceptionCode;
		}
    }
}
