/*
 * Abstract base for Metro exceptions, defining coupon-scanned code 90001.
 */
namespace Shared
{
	public abstract class MetroSmartException : SmartException
	{
        protected static readonly int CouponIsScannedExceptionCode = 90001;
	}
}
