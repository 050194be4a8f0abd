/*
 * Collects the card number, expiry and CVV, and formats and checks them as they are typed. It then
 * runs a two-step PayMe payment with this activity as the listener. payTransaction packs the
 * fields into mobilePaymentArgs and hands them to the view model. GenerateSale, subscribed to
 * SaleRequested, opens a sale, and OnSuccess then pays it through PayTransaction using the stored
 * args and the returned sale id. A paid sale leads to the OK status screen and a reported failure
 * to the error screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Graphics;
using Android.Views.Animations;
using Android.Graphics.Drawables;
using Android.Content.PM;
using Android.Graphics.Drawables.Shapes;
using Android.Net;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Android.Net.Http;

using Android.App;
using Android.Content;
using Android.Icu.Util;
using Android.Preferences;
using Android.Util;
using Android.Webkit;
using Shared;
using Android.Bluetooth;
using Android.Icu.Text;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.ViewModels;
using Android;
using Android.Views.InputMethods;
using Com.Paymeservice.Android;
using Com.Paymeservice.Android.Model;
using Com.Paymeservice.Android.Error;

using System.Threading.Tasks;
using com.mivalin.android.core.Extentions;
using com.mivalin.android.core;

namespace com.mivalin.android.core
{
	[Activity (Label = "UserDetailsView",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class UserDetailsView : MenuableActivity<UserDetailsViewModel> , PayMe.ITransactionListener
	{
		private string selectedCard = "CB";
		private bool captureBuyer = true;
		private MobilePaymentArgs mobilePaymentArgs;
		/// <summary>
		/// 19 characters is 16 digits plus the three dashes that Group inserts.
		/// </summary>
		static int CARD_NO_LENGTH = 19;
		static int CVV_LENGTH = 3;
		private Toast validationToast;
		private EditText cardNo;
		private EditText cardCvv;
		private EditText expiry;
		private RelativeLayout backBtnLayout;
		private bool finished;

		public ImageView slidingButton;
		public float initialX;

		/// <summary>
		/// The card form: the number is grouped by four with dashes, the expiry written MM/YY and
		/// checked as it is typed; the swipe button pays; the back layout goes back.
		/// </summary>
		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
			SetContentView(Resource.Layout.user_details_root_view);
			overrideFonts(false);
			cardNo = FindViewById<EditText>(Resource.Id.cardNoEditText);
			expiry = FindViewById<EditText>(Resource.Id.cardExpEditText);
			cardCvv = FindViewById<EditText>(Resource.Id.cardCvvEditText);
			cardNo.AfterTextChanged += (s, e) => Group(cardNo, 4, '-', 16);
			expiry.AfterTextChanged += (s, e) =>
			{
				Group(expiry, 2, '/', 4);
				expiry.Error = ExpiryError(expiry.Text);
			};
			FindViewById<CurrencyTextView>(Resource.Id.mainTotalTv).Text = ViewModel.Price.ToString();
			slidingButton = FindViewById<SwipeButton>(Resource.Id.submitBtn).slidingButton;
			backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.backBtnLayout);
			backBtnLayout.Click += (s, e) => OnBackPressed();
			HandleMenu(new LinkedList<int>(new[] { Resource.Id.scanCartLayout, Resource.Id.historyLayout, Resource.Id.eulaLayout }));
			ViewModel.SaleRequested += GenerateSale;
			animatePayButton();
		}

		/// <summary>
		/// Keeps the field's first maxDigits digits, in groups of size joined by separator.
		/// </summary>
		private static void Group(EditText field, int size, char separator, int maxDigits)
		{
			string digits = new string(field.Text.Where(char.IsDigit).Take(maxDigits).ToArray());
			// Example: the digits 4111222 with size 4 give (7+3)/4 = 2 groups, 4111 and 222,
			// joined as 4111-222. The expiry digits 1225 with size 2 become 12/25.
			string grouped = string.Join(separator.ToString(), Enumerable.Range(0, (digits.Length + size - 1) / size)
				.Select(i => digits.Substring(i * size, Math.Min(size, digits.Length - i * size))));
			// Writing Text fires AfterTextChanged again. That second pass produces the same
			// string, so this check ends the recursion.
			if (grouped != field.Text)
			{
				field.Text = grouped;
			}
		}

		/// <summary>
		/// A complete expiry (MM/YY) with no such month, or a past one, is invalid; else null.
		/// </summary>
		private static string ExpiryError(string text)
		{
			// Only a full MM/YY is judged. Group keeps at most four digits, so a five-character
			// text has digits at positions 0-1 and 3-4 and the parsing below succeeds. For
			// example, 13/.. fails on the month.
			if (text.Length < 5)
			{
				return null;
			}
			int month = int.Parse(text.Substring(0, 2));
			// The two-digit year is read as 20YY. An earlier year fails, as does the current year
			// with an earlier month.
			int year = 2000 + int.Parse(text.Substring(3, 2));
			DateTime now = DateTime.Now;
			bool valid = month >= 1 && month <= 12 && (year > now.Year || (year == now.Year && month >= now.Month));
			return valid ? null : LanguageUtils.LocalizedString("Title_50004");
		}

		/// <summary>
		/// Hint loop for the pay button. After 2700 ms it nudges the button 72 px right over 300 ms
		/// and waits 390 ms. It then measures how far the button moved from its start and slides it
		/// back by that amount. After another 450 ms it schedules itself again on the UI thread
		/// unless the activity has paused, so one cycle lasts about 3.5 s. A button the user has
		/// touched is not moved.
		/// </summary>
		private async void animatePayButton()
		{
			var payButton = FindViewById<SwipeButton> (Resource.Id.submitBtn);
			var starterX = payButton.GetX ();
			var delayDuration = 3000; 
			var animationDuration = 300 ;
			var moveByPixels = 360 / 5;


			await Task.Run (() => {
				Java.Lang.Thread.Sleep(delayDuration - animationDuration);
				RunOnUiThread (() => { 
					if( !payButton.DidTouch )
						payButton.Animate ().SetDuration (animationDuration).TranslationXBy(moveByPixels);
				});
				Java.Lang.Thread.Sleep((long)(animationDuration * 1.3));
				var payBtnX = payButton.GetX ();
				float returnToOriginalX = payBtnX - starterX;
				RunOnUiThread (() => {
					if( !payButton.DidTouch )
						payButton.Animate ().SetDuration (animationDuration).TranslationXBy(returnToOriginalX * -1);
				});
				Java.Lang.Thread.Sleep((long)(animationDuration * 1.5));
				if (!finished) {
					RunOnUiThread (() => animatePayButton ());
				}
			});
		}

		/// <summary>
		/// Checks the fields in a fixed order and stops at the first failure, focusing that field
		/// and showing its localized error. The order is: card number present and 19 characters, no
		/// expiry error already set by ExpiryError, expiry complete at 5 characters, then CVV
		/// present and 3 characters.
		/// </summary>
		public bool validateInput() {
			if (selectedCard == null) {
				createToast(LanguageUtils.LocalizedString("Title_50001"));
				return false;
			} else if (String.IsNullOrEmpty(cardNo.Text)) {
				cardNo.RequestFocus();
				cardNo.Error = LanguageUtils.LocalizedString("Title_50002");
				return false;
			} else if (cardNo.Text.Length != CARD_NO_LENGTH){
				cardNo.RequestFocus();
				cardNo.Error = LanguageUtils.LocalizedString("Title_50003");
				return false;
			} else if (!String.IsNullOrEmpty(expiry.Error)){
				expiry.RequestFocus();
				expiry.Error = expiry.Error;
				return false;
			} else if (String.IsNullOrEmpty(expiry.Text) || expiry.Text.Length < 5){
				expiry.RequestFocus();
				expiry.Error = LanguageUtils.LocalizedString("Title_50004");
				return false;
			} else if (String.IsNullOrEmpty(cardCvv.Text)) {
				cardCvv.RequestFocus();
				cardCvv.Error = LanguageUtils.LocalizedString("Title_50005");
				return false;
			} else if (cardCvv.Text.Length != CVV_LENGTH) {
				cardCvv.RequestFocus();
				cardCvv.Error = LanguageUtils.LocalizedString("Title_50006");
				return false;
			}
			return true;
		}

		private void createToast(String msg)
		{
			validationToast = Toast.MakeText (this, msg, ToastLength.Short);
			validationToast.SetGravity(GravityFlags.Center, 0, 0);
			validationToast.Show ();
		}

		public void payTransaction(){
			// A registered subscriber, reported as the string true, turns buyer capture off.
			if (!String.IsNullOrEmpty (ViewModel.RegisterSubscriberSuccess) && Boolean.Parse (ViewModel.RegisterSubscriberSuccess))
				captureBuyer = false;
			// The amount is in hundredths. Convert.ToInt64 rounds to the nearest value instead of
			// truncating, so a total of 12.34 gives 1234 even if the product lands just below it.
			var fixedPrice = Convert.ToInt64 (AppManager.instance.activeOrder.totalPrice * 100);
			IDictionary <string, string> additionalFields = new Dictionary<string, string>();
			additionalFields.Add("REFABONNE", AppManager.instance.appUser.uuid);
			// MM/YY becomes MMYY, so 12/25 becomes 1225. The dashes are removed from the card
			// number, leaving its 16 digits.
			var expiryFixed = expiry.Text.Substring (0, 2) + expiry.Text.Substring (3,2);
			var cardFixed = cardNo.Text.Replace ("-", "");
			// Kept in a field because OnSuccess passes it to PayTransaction once the sale exists.
			mobilePaymentArgs = new MobilePaymentArgs (cardFixed, cardCvv.Text, expiryFixed , fixedPrice.ToString() , captureBuyer ,
				Resources.GetString (Resource.String.mPaymentCurrency) , AppManager.instance.activeOrder.id.ToString(), additionalFields);
						
			ViewModel.payTransaction (mobilePaymentArgs);
		}

		/// <summary>
		/// First step: opens a single-installment sale for the amount and currency in args, using
		/// the order id as the sale transaction id. The result comes back through OnSuccess or
		/// OnFailed.
		/// </summary>
		public void GenerateSale(MobilePaymentArgs args) {

			GenerateSaleRequest request = new GenerateSaleRequest();

			request.SalePrice = new Java.Lang.Long (args.SalePrice);
			request.SaleCurrency = args.Currency;
			request.SaleInstallments = new Java.Lang.Integer (1);
			request.SaleProductName = "Mivalin";
			request.CaptureBuyer = new Java.Lang.Boolean (args.CaptureBuyer);
			request.SaleTransactionId = args.OrderId;
			PayMe.GenerateSale (request , this);

		}



		/// <summary>
		/// Second step: pays the sale id received from GenerateSale with the card data held in
		/// args.
		/// </summary>
		public void PayTransaction(MobilePaymentArgs args, String paymeSaleId, Dictionary<String,String> additionalFields=null ){
			PaySaleRequest request = new PaySaleRequest();   
			request.PaymeSaleId = paymeSaleId;
			request.CreditCardNumber = args.CreditCardNo;
			request.CreditCardCVV = args.CreditCardCvv;
			request.CreditCardExp = args.CreditCardExp;
			SetPaySaleAdditionalFields (request, additionalFields);
			     
			PayMe.PaySale(request  , this); 
		}

		/// <summary>
		/// Only the BuyerId entry is read. A missing key sets the buyer social id to null.
		/// </summary>
		private void SetPaySaleAdditionalFields(PaySaleRequest request ,Dictionary<String,String> additionalFields =null){
			if(additionalFields!=null) {
				request.BuyerSocialID = additionalFields.GetValueOrDefault ("BuyerId");
			}
		}

		public void OnFailed(Java.Lang.Exception exception, PayMeError error)
		{
			NavigateErrorView(error);
		}

		public void OnSuccess(Java.Lang.Object response)
		{
			// A sale-creation response triggers payment, with extra buyer data read from the
			// fields layout. A payment response means the purchase went through.
			if (response is GenerateSaleResponse){
				var genRes = (GenerateSaleResponse)response;
				var locUtil = (LocalizationUtil) Mvx.Resolve<ILocalizationUtil>();
				var additionalFields = locUtil.GetMobilePaymentAdditionalData (FindViewById<LinearLayout> (Resource.Id.fieldsLayout));
				PayTransaction(mobilePaymentArgs, genRes.PaymeSaleId, additionalFields);
			}
			else if (response is PaySaleResponse)
				NavigateOKView();			
		}

		private void NavigateErrorView(PayMeError error){
			var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
			// The provider's error details become the errorText parameter of the error screen.
			var errorText = error.StatusErrorDetails;
			var errorRequest = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest();
			errorRequest.ParameterValues = new Dictionary<string, string>();
			errorRequest.ParameterValues.Add("errorText", errorText);
			viewDispatcher.ShowViewModel(errorRequest);
		}

		private void NavigateOKView(){
			var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
			var okRequest = MvxViewModelRequest<OkStatusViewModel>.GetDefaultRequest();
			okRequest.ParameterValues = new Dictionary<string, string>();
			viewDispatcher.ShowViewModel(okRequest);

		}

		public override void OnBackPressed() {
			var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();

			// Goes back to the payment options when the store offers more than one, otherwise back
			// to the checkout scanner.
			if (AppManager.instance.activeOrder.store.PaymentOptions != null && AppManager.instance.activeOrder.store.PaymentOptions.Count > 1)
				viewDispatcher.ShowViewModel(MvxViewModelRequest<PaymentOptionsViewModel>.GetDefaultRequest());
			else 
				viewDispatcher.ShowViewModel(MvxViewModelRequest<GoToCheckoutViewModel>.GetDefaultRequest());
			Finish ();
		}
			
		protected override void OnPause ()
		{
			base.OnPause ();
			// Ends the pay-button loop at its next check. OnResume clears the flag again.
			finished = true;
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			finished = false;
		}

		protected override void GoAdminExecution()
		{
			ViewModel.GoAdmin.Execute ();
		}
	}
}
