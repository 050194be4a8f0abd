/*
 * Error-level exception using sampling code 92002, defined in SamplingSmartException.
 */
namespace Shared
{
    public class NoItemScannedSmartException : SamplingSmartException
    {
        public NoItemScannedSmartException()
        {
            level = ExceptionLevel.Error;
            code = SamplingNoItemScannedExceptionCode;
		}
    }
}
