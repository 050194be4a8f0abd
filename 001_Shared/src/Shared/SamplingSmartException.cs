/*
 * Abstract base for sampling exceptions, defining codes 92001 to 92004, which the sampling
 * subclasses assign with their own levels.
 */
namespace Shared
{
	public abstract class SamplingSmartException : SmartException
	{
        protected static readonly int SamplingItemNotFoundExceptionCode = 92001;
        protected static readonly int SamplingNoItemScannedExceptionCode = 92002;
        protected static readonly int SamplingIlleagelWeightExceptionCode = 92003;
        protected static readonly int SamplingNoWeightExceptionCode = 92004;
	}
}
