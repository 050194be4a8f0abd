/*
 * Error-level exception using no-weight code 92004 from SamplingSmartException.
 */
namespace Shared
{
    public class SamplingNoWeightSmartException : SamplingSmartException
    {
        public SamplingNoWeightSmartException()
        {
            level = ExceptionLevel.Error;
            code = SamplingNoWeightExceptionCode;
		}
    }
}
