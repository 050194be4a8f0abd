/*
 * Error-level exception using download-failed code 60003 from HistorySmartException.
 */
namespace Shared
{
    public class InvoiceDownloadFailedSmartException : HistorySmartException
    {
        public InvoiceDownloadFailedSmartException()
        {
            level = ExceptionLevel.Error;
            code = InvoiceDownloadFailedExceptionCode;
		}
    }
}
