/*
 * Base for every app popup error. It carries a severity level, a numeric code, and message and
 * description strings, and holds the code table the subclass families draw from. SmartConfig reads
 * the level and code to pick the dialog type and localized text, so the code alone identifies a
 * message. Three-digit codes are grouped by hundreds: orders, orders2, signs, users, network and
 * basket. The subclass families add five-digit ranges of their own.
 */
using System;
using System.Runtime.Serialization;

namespace Shared
{
	[Serializable]
	public class SmartException : Exception
	{
		#region Serialization Format

		/// <summary>
		/// These lower-case properties are separate from the base Exception's Message.
		/// </summary>
		public ExceptionLevel level { get; set; }
		public int code { get; set; }
		public string message { get; set; }
		public string description { get; set; }

		public SmartException ()
		{
		}

		/// <summary>
		/// Restores the four values by the names "level", "code", "message" and "description". Data
		/// stored under any other name makes these reads throw SerializationException.
		/// </summary>
		public SmartException (SerializationInfo info, StreamingContext context)
		{
			this.level = (ExceptionLevel) info.GetValue ("level", typeof(ExceptionLevel));
			this.code = info.GetInt32 ("code");
			this.message = info.GetString ("message");
			this.description = info.GetString ("description");
		}
        #endregion

        #region Error codes

        //Signs with Orders
        //101:**
        protected static readonly int ItemLockedForSaleExcpetionCode = 101;
        /// <summary>
        /// Public codes can be read by any caller, protected ones only inside the exception
        /// hierarchy. None of them is const, so none can be a switch case label.
        /// </summary>
        public static readonly int ItemNotFoundExceptionCode = 102;
        protected static readonly int MaxSamplesPerItemExcpetionCode = 103;
        protected static readonly int NoSamplesExcpetionCode = 104;
        protected static readonly int QuantityLimitExcpetionCode = 105;
        protected static readonly int SampleNotFoundExcpetionCode = 106;
        protected static readonly int WeightItemZeroPriceExcpetionCode = 107;
        protected static readonly int ZeroPriceExcpetionCode = 108;
        protected static readonly int PriceNotFoundExcpetionCode = 109;
        protected static readonly int NetCouponExcpetionCode = 110;
        protected static readonly int CorruptBarcodeExcpetionCode = 111;
        // Signs with orders2
        //201:**
        protected static readonly int OrderModificationExcpetionCode = 201;
        protected static readonly int OrderNotFoundExcpetionCode = 202;
        protected static readonly int AdminServiceInactiveExceptionCode = 203;
        public static readonly int OrderPushedExcpetionCode = 204;
        public static readonly int OperationNotAllowedExcpetionCode = 205;
        public static readonly int UnapprovedInterventionExcpetionCode = 206;
        protected static readonly int ServiceInactiveExceptionCode = 207;

        // Signs with Signs
        protected static readonly int CartNotFoundExceptionCode = 301;
        protected static readonly int NotAWaveCodeExceptionCode = 302;
        protected static readonly int RetailerNotFoundExceptionCode = 303;
        public static readonly int SmartBoxNotFoundExceptionCode = 304;
        protected static readonly int StoreNotFoundExceptionCode = 305;
        protected static readonly int WaveNotReachableExceptionCode = 306;
        protected static readonly int WrongStoreExceptionCode = 307;
        public static readonly int PostOrderToStoreExceptionCode = 309;
        protected static readonly int ValidationFailureRepeatExceptionCode = 310;      

        // Signs with User
        //401:**
        protected static readonly int BlockedAppUserExceptionCode = 401;
        public static readonly int CustomerNotFoundExceptionCode = 402;
        public static readonly int IncompatibleClientVersionExceptionCode = 403;
        protected static readonly int RoleHasNoMenuExceptionCode = 404;
        protected static readonly int RoleNotFoundExceptionCode = 405;
        protected static readonly int SmartSessionExceptionCode = 406;
        protected static readonly int UserHasNoMenuExceptionCode = 407;
        protected static readonly int UserNotFoundExceptionCode = 408;

        // Network
        //701:**
        protected static readonly int NetworkExceptionCode = 701;

        // Basket calculations
        //901:
        protected static readonly int BasketCalculationExceptionCode = 901;
        public static readonly int AdviceNoteAlreadySentExceptionCode = 902;
        protected static readonly int MetroInvoiceNotFoundExceptionCode = 903;
        /// <summary>
        /// Five-digit code kept among the basket codes; it sits outside every family range used
        /// here (10xxx to 50xxx).
        /// </summary>
        public static readonly int ItemErrorDtoErrorTitleExceptionCode = 92001;
        #endregion
    }
}
