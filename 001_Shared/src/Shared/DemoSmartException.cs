/*
 * Abstract base for demo exceptions, defining operation-not-allowed code 91001.
 */
namespace Shared
{
	public abstract class DemoSmartException : SmartException
	{
		protected static readonly int DemoOfflineOperationIsNotAllowedExceptionCode = 91001;
    }
}
