/*
 * Catch-all Error-level exception with code 80001, held in a private static field.
 */
namespace Shared
{
    public class GeneralSmartException : SmartException
    {
        private static int GeneralErrorExceptionCode = 80001;        

    	public GeneralSmartException() {
    		level = ExceptionLevel.Error;
    		code = GeneralErrorExceptionCode;
		}
    }
}
