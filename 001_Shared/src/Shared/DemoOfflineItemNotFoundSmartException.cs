/*
 * Error-level demo exception using the inherited ItemNotFoundExceptionCode.
 */
namespace Shared
{
    public class DemoOfflineItemNotFoundSmartException : DemoSmartException
	{
        public DemoOfflineItemNotFoundSmartException()
        {
            level = ExceptionLevel.Error;
            code = ItemNotFoundExceptionCode;
		}
    }
}
