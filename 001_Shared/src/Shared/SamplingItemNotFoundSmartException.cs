/*
 * Exception raised at Approve level, using sampling item-not-found code 92001.
 */
namespace Shared
{
    public class SamplingItemNotFoundSmartException : SamplingSmartException
    {
        public SamplingItemNotFoundSmartException()
        {
            level = ExceptionLevel.Approve;
            code = SamplingItemNotFoundExceptionCode;
		}
    }
}
