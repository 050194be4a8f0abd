/*
 * Admin-screen popups are modelled as exceptions. An abstract base holds the 3000x codes, and each
 * concrete subclass sets one code and one severity level in its constructor. SmartConfig turns
 * that code into "Title_<code>" and "Description_<code>" lookup keys. A new admin message
 * therefore needs a code here, a subclass, and matching localized strings.
 */
using System;

namespace Shared
{
	[Serializable]
	public abstract class AdminSmartException : SmartException
	{
		protected AdminSmartException ()
		{
		}

        /// <summary>
        /// These codes are static readonly rather than const, so they can't be used as switch case
        /// labels. Text is looked up by number alone, so each code must stay unique across all
        /// SmartException families.
        /// </summary>
        protected static readonly int AdminEnterPasswordExceptionCode     = 30001;
        protected static readonly int AdminWrongPasswordExceptionCode     = 30002;
        protected static readonly int AllItemsReScannedSuccessExceptionCode = 30003;
        protected static readonly int ItemAlreadyScannedExceptionCode = 30004;
        protected static readonly int AdminItemNotFoundExcpetionCode       = 30005;
        protected static readonly int AdminGoBackExcpetionCode             = 30006;
	}

	[Serializable]
	public class AdminEnterPasswordSmartException : AdminSmartException
	{
		public AdminEnterPasswordSmartException ()
		{
			// Both password classes share the Password level; only codes 30001 and 30002 give them
			// different text.
			level = ExceptionLevel.Password;
			code = AdminEnterPasswordExceptionCode;
		}
	}

    [Serializable]
    public class AdminWrongPasswordSmartException : AdminSmartException
    {
        public AdminWrongPasswordSmartException()
        {
            level = ExceptionLevel.Password;
            code = AdminWrongPasswordExceptionCode;
        }
    }

    [Serializable]
    public class AllItemsReScannedSuccessSmartException : AdminSmartException
    {
        public AllItemsReScannedSuccessSmartException()
        {
            level = ExceptionLevel.Info;
            code = AllItemsReScannedSuccessExceptionCode;
        }
    }

    [Serializable]
    public class ItemAlreadyScannedSmartException : AdminSmartException
    {
        public ItemAlreadyScannedSmartException()
        {
            level = ExceptionLevel.Warning;
            code = ItemAlreadyScannedExceptionCode;
        }
    }

    [Serializable]
    public class AdminItemNotFoundSmartException : AdminSmartException
    {
        public AdminItemNotFoundSmartException()
        {
            level = ExceptionLevel.Error;
            code = AdminItemNotFoundExcpetionCode;
        }
    }

    [Serializable]
    public class AdminGoBackSmartException : AdminSmartException
    {
        public AdminGoBackSmartException()
        {
            level = ExceptionLevel.Approve;
            code = AdminGoBackExcpetionCode;
        }
    }
}
