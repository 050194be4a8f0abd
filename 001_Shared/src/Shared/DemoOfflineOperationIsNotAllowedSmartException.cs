/*
 * Error-level demo exception using code 91001, defined in DemoSmartException.
 */
namespace Shared
{
	public class DemoOfflineOperationIsNotAllowedSmartException : DemoSmartException
	{
        public DemoOfflineOperationIsNotAllowedSmartException()
        {
            level = ExceptionLevel.Error;
            code = DemoOfflineOperationIsNotAllowedExceptionCode;
		}
    }
}
