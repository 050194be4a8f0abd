/*
 * Abstract base for permission exceptions, defining camera code 70001.
 */
namespace Shared
{
	public abstract class PermissionSmartException : SmartException
	{
        protected static readonly int CameraPermissionRequiredExceptionCode = 70001;
	}
}
