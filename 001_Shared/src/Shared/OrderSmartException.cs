/*
 * Order-related popups as exceptions. The abstract base adds the 4000x codes, and each subclass
 * constructor sets its level and code, which SmartConfig maps to localized title and description
 * keys. OperatorInterventionViewModel shows OrderPushedSuccessSmartException after the server
 * confirms an approval.
 */
using System;

namespace Shared
{
	[Serializable]
	public abstract class OrderSmartException : SmartException
	{
		protected OrderSmartException ()
		{
		}

        protected static readonly int NewOrderExceptionCode         = 40001;
        protected static readonly int OrderPushedSuccessExceptionCode       = 40002;
        protected static readonly int NoItemsInOrderExceptionCode           = 40003;
        protected static readonly int OrderResponseWarningExceptionCode     = 40004;
        protected static readonly int OrderResponseErrorExceptionCode       = 40005;

	}

	[Serializable]
	public class QuantityLimitSmartException : OrderSmartException
	{
		public QuantityLimitSmartException ()
		{
			level = ExceptionLevel.Error;
			// Unlike its siblings, this class uses the base class's code 105 rather than a 4000x
			// code, so its text comes from the "Title_105" and "Description_105" keys.
			code = QuantityLimitExcpetionCode;
		}
	}

    [Serializable]
    public class NewOrderSmartException : OrderSmartException
    {
        public NewOrderSmartException()
        {
            level = ExceptionLevel.Approve;
            code = NewOrderExceptionCode;
        }
    }

    [Serializable]
    public class OrderPushedSuccessSmartException : OrderSmartException
    {
        public OrderPushedSuccessSmartException()
        {
            level = ExceptionLevel.Info;
            code = OrderPushedSuccessExceptionCode;
        }
    }

    [Serializable]
    public class NoItemsInOrderSmartException : OrderSmartException
    {
        public NoItemsInOrderSmartException()
        {
            level = ExceptionLevel.Error;
            code = NoItemsInOrderExceptionCode;
        }
    }

    [Serializable]
    public class OrderResponseWarningSmartException : OrderSmartException
    {
        public OrderResponseWarningSmartException()
        {
            level = ExceptionLevel.Approve;
            code = OrderResponseWarningExceptionCode;
        }
    }

    [Serializable]
    public class OrderResponseErrorSmartException : OrderSmartException
    {
        public OrderResponseErrorSmartException()
        {
            level = ExceptionLevel.Error;
            code = OrderResponseErrorExceptionCode;
        }
    }
}
