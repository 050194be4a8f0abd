/*
 * Abstract base for order-history exceptions, holding codes 60001 to 60003 for the history
 * exception classes.
 */
namespace Shared
{
	public abstract class HistorySmartException : SmartException
	{
		protected static readonly int NoHistoricalOrdersExceptionCode = 60001;
		protected static readonly int HistoryInvoiceNotFoundExceptionCode = 60002;
		protected static readonly int InvoiceDownloadFailedExceptionCode = 60003;
    }
}
