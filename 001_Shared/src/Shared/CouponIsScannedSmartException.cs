/*
 * Error-level exception using code 90001, defined in MetroSmartException.
 */
namespace Shared
{
    public class CouponIsScannedSmartException : MetroSmartException
    {
        public CouponIsScannedSmartException()
        {
            level = ExceptionLevel.Error;
            code = CouponIsScannedExceptionCode;
		}
    }
}
