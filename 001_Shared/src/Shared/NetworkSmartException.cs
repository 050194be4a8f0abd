/*
 * Network failures as popup exceptions. The abstract base adds the 1000x codes. The try-again and
 * time-out subclasses both reuse the shared 701 code from SmartException, so they get the same
 * localized text and differ only in level (Approve versus Warning).
 */
using System;

namespace Shared
{
	[Serializable]
	public abstract class NetworkSmartException : SmartException
	{
		protected NetworkSmartException ()
		{
		}

        protected static readonly int HistoryNetworkExceptionCode           = 10002;
        protected static readonly int ScanItemsOfflineExceptionCode         = 10003;
	}

	[Serializable]
	public class NetworkTryAgainSmartException : NetworkSmartException
	{
		public NetworkTryAgainSmartException ()
		{
			level = ExceptionLevel.Approve;
			// OperatorInterventionViewModel shows this one in a confirm dialog, and its OK button
			// replays the failed request.
			code = NetworkExceptionCode;
		}
	}

	[Serializable]
	public class TimeOutSmartException : NetworkSmartException
	{
		public TimeOutSmartException ()
		{
			level = ExceptionLevel.Warning;
			code = NetworkExceptionCode;
		}
	}

	[Serializable]
	public class HistoryInvoiceOfflineSmartException : NetworkSmartException
	{
		public HistoryInvoiceOfflineSmartException ()
		{
			level = ExceptionLevel.Error;
            code = HistoryNetworkExceptionCode;
		}
	}

	[Serializable]
	public class ScanItemsOfflineSmartException : NetworkSmartException
	{
		public ScanItemsOfflineSmartException ()
		{
			level = ExceptionLevel.Warning;
            code = ScanItemsOfflineExceptionCode;
		}
	}
}
