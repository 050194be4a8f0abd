/*
 * Error-level demo exception using the inherited CartNotFoundExceptionCode.
 */
namespace Shared
{
    public class DemoOfflineCartNotFoundSmartException : DemoSmartException
	{
        public DemoOfflineCartNotFoundSmartException()
        {
            level = ExceptionLevel.Error;
            code = CartNotFoundExceptionCode;
		}
    }
}
