// Stand-in of the PayMe payment service (a billing service): a sale gets a new id, and paying it
// is declined unless test code has set PayMe.ApproveSales. Answers are posted to the UI thread.
using System;
using System.Runtime.CompilerServices;
using Android.OS;
using Com.Paymeservice.Android.Error;
using Com.Paymeservice.Android.Model;

[assembly: InternalsVisibleTo("Checkpoint.Tests")]

namespace Com.Paymeservice.Android
{
	/// <summary>The service: generates sales and pays them, answering through the listener.</summary>
	public static class PayMe
	{
		/// <summary>Told how a request ended.</summary>
		public interface ITransactionListener
		{
			void OnSuccess(Java.Lang.Object response);
			void OnFailed(Java.Lang.Exception exception, PayMeError error);
		}

		/// <summary>Only tests may approve payments; otherwise every payment is declined.</summary>
		internal static bool ApproveSales;

		public static void GenerateSale(GenerateSaleRequest request, ITransactionListener listener)
		{
			var response = new GenerateSaleResponse { PaymeSaleId = "SALE" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant() };
			Answer(() => listener.OnSuccess(response));
		}

		public static void PaySale(PaySaleRequest request, ITransactionListener listener)
		{
			if (ApproveSales)
			{
				Answer(() => listener.OnSuccess(new PaySaleResponse()));
				return;
			}
			var error = new PayMeError { StatusErrorDetails = "The card was declined." };
			Answer(() => listener.OnFailed(new Java.Lang.Exception(error.StatusErrorDetails), error));
		}

		private static void Answer(Action answer)
		{
			new Handler(Looper.MainLooper).Post(answer);
		}
	}
}

namespace Com.Paymeservice.Android.Model
{
	/// <summary>A new sale to be paid.</summary>
	public class GenerateSaleRequest : Java.Lang.Object
	{
		public Java.Lang.Long SalePrice { get; set; }
		public string SaleCurrency { get; set; }
		public Java.Lang.Integer SaleInstallments { get; set; }
		public string SaleProductName { get; set; }
		public Java.Lang.Boolean CaptureBuyer { get; set; }
		public string SaleTransactionId { get; set; }
	}

	/// <summary>The generated sale.</summary>
	public class GenerateSaleResponse : Java.Lang.Object
	{
		public string PaymeSaleId { get; set; }
	}

	/// <summary>A card payment of a generated sale.</summary>
	public class PaySaleRequest : Java.Lang.Object
	{
		public string PaymeSaleId { get; set; }
		public string CreditCardNumber { get; set; }
		public string CreditCardCVV { get; set; }
		public string CreditCardExp { get; set; }
		public string BuyerSocialID { get; set; }
	}

	/// <summary>A paid sale.</summary>
	public class PaySaleResponse : Java.Lang.Object
	{
	}
}

namespace Com.Paymeservice.Android.Error
{
	/// <summary>Why the service refused a request.</summary>
	public class PayMeError : Java.Lang.Object
	{
		public string StatusErrorDetails { get; set; }
	}
}
