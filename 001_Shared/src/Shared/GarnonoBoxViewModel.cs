/*
 * Reads a weight for the shared cart and writes it back to the server. GetWeight hands a barcode
 * to GeneralAsyncLoad, and the reply text is parsed into cartNewWeight. GoWeight copies that
 * number onto the cart and sends the cart with AddWeight; the reply replaces AppManager's cart.
 * Each reply ends in updateView, which rebuilds the three labels on the main thread. If GoWeight
 * runs before a weight has arrived, the cart gets the field's default of 0.
 */
using System;
using Shared.MivaLin.Model;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Shared.MivaLin.Comms;
using System.Text;
using System.Json;
using System.Net.Http;
using System.Globalization;

namespace Shared
{
	public class GarnonoBoxViewModel : GarnonoBoxParentViewModel
	{
		private double cartNewWeight;

		/// <summary>
		/// Reads and writes go straight to AppManager.instance.Cart, so other screens see every
		/// change made here.
		/// </summary>
		private Cart cart {
			get{ return AppManager.instance.Cart;}
			set{ AppManager.instance.Cart = value;}
		}

		public override void updateView ()
		{
			var cartNo = AppManager.instance.Cart?.number.ToString();
			InvokeOnMainThread (() => {
				if (cart != null) {
					_lastItemWeight = LanguageUtils.LocalizedString ("currentWeight") + " - " + cart.weight.ToString ();
					_itemDesc = LanguageUtils.LocalizedString ("cartId") + " - " + cart.number.ToString ();
					_itemWeight = LanguageUtils.LocalizedString ("newWeight") + " - " + cartNewWeight;
					RaiseAllPropertiesChanged ();
				}
			});
		}

		public override IMvxCommand GoWeight {
			get {
				return new MvxCommand (async() => {
					cart.weight = cartNewWeight;
					await AddWeight();
				});
			}
			set {
			}
		}

		public async Task<bool> AddWeight(){
			return await base.GeneralAsyncLoad(Configuration.getAddCartFullURL(), cart, ProcessAddResponse);
		}

		private void ProcessAddResponse(byte[] byteContent, bool silent)
		{
			var resp = Encoding.UTF8.GetString(byteContent);
			JsonValue jsonValue = JsonValue.Parse(resp);
			cart = Cart.toObj (jsonValue.ToString());
			updateView();
		}

		public async Task<bool> GetWeight(string barcode){
			return await base.GeneralAsyncLoad(Configuration.getWeightFromBoxFullURL(), barcode, ProcessGetWeightResponse);
		}

		private void ProcessGetWeightResponse(byte[] byteContent, bool silent)
		{
			var resp = Encoding.UTF8.GetString(byteContent);
			// English culture makes a reply such as "12.5" parse as 12.5 on any device locale.
			// Text that is not a number throws.
			var culture = new CultureInfo("en");
            cartNewWeight = double.Parse(resp, culture);
            updateView();
		}
	}
}
