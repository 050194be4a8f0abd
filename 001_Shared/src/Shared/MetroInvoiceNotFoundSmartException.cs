/*
 * Exception raised at Warning rather than Error level, using the inherited
 * MetroInvoiceNotFoundExceptionCode.
 */
namespace Shared
{
    public class MetroInvoiceNotFoundSmartException : MetroSmartException
    {
        public MetroInvoiceNotFoundSmartException()
        {
            level = ExceptionLevel.Warning;
            code = MetroInvoiceNotFoundExceptionCode;
		}
    }
}
