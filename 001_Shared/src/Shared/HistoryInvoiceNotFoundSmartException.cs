/*
 * Error-level exception using invoice-not-found code 60002 from HistorySmartException.
 */
namespace Shared
{
    public class HistoryInvoiceNotFoundSmartException : HistorySmartException
    {
        public HistoryInvoiceNotFoundSmartException()
        {
            level = ExceptionLevel.Error;
            code = HistoryInvoiceNotFoundExceptionCode;
		}
    }
}
