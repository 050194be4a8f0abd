/*
 * Info-level exception, not Error, using no-historical-orders code 60001.
 */
namespace Shared
{
    public class NoHistoricalOrdersSmartException : HistorySmartException
    {
        public NoHistoricalOrdersSmartException()
        {
            level = ExceptionLevel.Info;
            code = NoHistoricalOrdersExceptionCode;
		}
    }
}
