/*
 * Error-level exception using illegal-weight code 92003 from SamplingSmartException.
 */
namespace Shared
{
    public class SamplingIlleagelWeightSmartException : SamplingSmartException
    {
        public SamplingIlleagelWeightSmartException()
        {
            level = ExceptionLevel.Error;
            code = SamplingIlleagelWeightExceptionCode;
		}
    }
}
