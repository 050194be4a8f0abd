/*
 * Error-level exception using camera-permission code 70001, defined in PermissionSmartException.
 */
namespace Shared
{
    public class CameraPermissionRequiredSmartException : PermissionSmartException
    {
    	public CameraPermissionRequiredSmartException() {
    		level = ExceptionLevel.Error;
    		code = CameraPermissionRequiredExceptionCode;
		}
    }
}
