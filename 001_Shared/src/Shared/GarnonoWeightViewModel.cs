/*
 * Collects weight samples for the last scanned item. A weight is typed through KeyPadClick or a
 * prompt and kept as text in ItemWeight. AddSample parses that text, builds an UnattachedSample
 * and sends it, and DeleteLastItem removes the newest sample. Both send their reply to
 * ProcessResponse, which stores it as AppManager.instance.itemSampleResponse and calls updateView.
 * That shared response is where the sample count, last weight and description shown on screen come
 * from.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Acr.UserDialogs;
using Shared.MivaLin.Model;
using System.Text;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Shared.MivaLin.Comms;

namespace Shared
{
	public class GarnonoWeightViewModel : BaseViewModel
	{
		private string _itemDesc;
		private string _lastItemWeight;
		private string _itemWeight;
		private double _numberOfSamples;

		public override void Start()
		{
			updateView();
			// Resets the typed weight so the keypad starts from "0".
			_itemWeight = "0";
			base.Start ();
		}

		public void updateView(){
			InvokeOnMainThread(() => {
				// With no response or no sample list the count is "0". Otherwise the list's Count
				// is turned into text and parsed back into a double for NumberOfSamples.
				var stringNumberOfItems = AppManager.instance.itemSampleResponse != null && AppManager.instance.itemSampleResponse.samples != null ? AppManager.instance.itemSampleResponse.samples.Count.ToString() : "0";
				_numberOfSamples = double.Parse (stringNumberOfItems);
				UnattachedSample lastSample = null;
				if (AppManager.instance.itemSampleResponse != null && AppManager.instance.itemSampleResponse.samples != null) {
					lastSample = AppManager.instance.itemSampleResponse.samples.LastOrDefault ();
				}
				// Shows the newest sample's weight, or "0" when there are no samples.
				_lastItemWeight = lastSample == null ? "0" : lastSample.weight.ToString ();
				_itemDesc = AppManager.instance.itemSampleResponse != null ? AppManager.instance.itemSampleResponse.description : null;
				RaiseAllPropertiesChanged();
			});
		}

		public string ItemDesc {
			get {
				return _itemDesc;
			}
			set {
				_itemDesc = value;
				RaisePropertyChanged(()=>ItemDesc);
			}
		}
		public string LastItemWeight {
			get {
				return _lastItemWeight;
			}
			set {
				_lastItemWeight = value;
				RaisePropertyChanged(()=>LastItemWeight);
			}
		}
		public string ItemWeight {
			get {
				return _itemWeight;
			}
			set {
				_itemWeight = value;
				RaisePropertyChanged(()=>ItemWeight);
			}
		}
		public double NumberOfSamples {
			get {
				return _numberOfSamples;
			}
			set {
				_numberOfSamples = value;
				RaisePropertyChanged(()=>NumberOfSamples);
			}
		}

		public IMvxCommand AddManualWeight{
			get{
				return new MvxCommand(async()=>{
					var promptResult = await UserDialogs.Instance.PromptAsync(new PromptConfig(){ 
						Message = LanguageUtils.LocalizedString("enterWeight"), 
						InputType = InputType.DecimalNumber,
						Title = LanguageUtils.LocalizedString("message"),
						OkText = LanguageUtils.LocalizedString("approve"),
						CancelText = LanguageUtils.LocalizedString("cancel")
					});
					HandleResult(promptResult);
				});
			}
			set{

			}
		}

		private void HandleResult (PromptResult promptResult)
		{
			// Cancel leaves ItemWeight untouched. On OK the unit "g" is added and the sample is
			// sent at once, without a separate Add.
			if(promptResult.Ok){
				ItemWeight = promptResult.Text + "g";
				AddSample ();

			}
		}

		public void GoScan()
		{
			ShowViewModel<GarnonoScanViewModel> ();
		}

		public IMvxCommand KeyPadClick
		{ 
			get
			{
				return new MvxCommand<string>(param =>
					{
						// "C" clears the entry back to "0". Any other key is appended, and a lone
						// "0" is dropped first, so pressing 5 and then 2 gives "52" rather than
						// "052".
						if(param == "C"){
							ItemWeight = "0";
						}
						else {
							if (ItemWeight.Equals ("0")) {
								ItemWeight = "";
							}
							ItemWeight += param;
						}
						RaiseAllPropertiesChanged();
					});
			} 
			set
			{

			}
		}

		public IMvxCommand Add{
			get{
				return new MvxCommand(AddSample);
			}
			set{}
		}

		async void AddSample ()
		{
			double grams = 0;
			UnattachedSample sample;
			try{
				// Every "g" is stripped before parsing, so "12.5g" gives 12.5. Parsing uses the
				// current culture, and any failure, including empty text, shows the illegal-weight
				// popup and stops.
				grams = double.Parse(_itemWeight.Replace("g",""));
			}catch(Exception e){
                Mvx.Error(e.Message);
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(new SamplingIlleagelWeightSmartException(), this);
				return;
			}
			// A zero weight, such as the untouched "0", gets its own popup and sends nothing.
			if (grams == 0) {
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(new SamplingNoWeightSmartException(), this);
				return;
			}
			// The field is written directly, so no change is raised until updateView runs after
			// the reply.
			_lastItemWeight = grams.ToString () + "g";
			sample = new UnattachedSample (grams, AppManager.instance.LastScanned, AppManager.instance.sampler.id);
			// If the response already names an itemId, the sample is added to that item's URL;
			// otherwise it goes to the generic add URL.
			if (AppManager.instance.itemSampleResponse != null && AppManager.instance.itemSampleResponse.itemId != null) {
				await this.GeneralAsyncLoad (Configuration.getAddSampleExistingItemFullURL (AppManager.instance.itemSampleResponse.itemId), sample, ProcessResponse);
			} else {
				await this.GeneralAsyncLoad (Configuration.getAddSampleFullURL (), sample, ProcessResponse);
			}
			// The entry is cleared only after the awaited call returns.
			ItemWeight = "0";
		}
		public IMvxCommand DeleteLast{
			get{
				return new MvxCommand(DeleteLastItem);
			}
			set{}
		}

		public async void DeleteLastItem()
		{
			// Uses the same choice as AddSample: delete by the known itemId, or else send the last
			// scanned value as the payload.
			if(AppManager.instance.itemSampleResponse!= null && AppManager.instance.itemSampleResponse.itemId!=null){
				await GeneralAsyncLoad(Configuration.getDeleteLastExistingItem(AppManager.instance.itemSampleResponse.itemId), ProcessResponse);
			}else{
				await GeneralAsyncLoad(Configuration.getDeleteLastItem(), AppManager.instance.LastScanned, ProcessResponse);
			}
		}

		private void ProcessResponse(byte[] byteContent, bool silent)
		{
			var resp = Encoding.UTF8.GetString(byteContent);
			// The whole shared response is replaced, and updateView then reads every label from
			// it.
			AppManager.instance.itemSampleResponse = ItemSampleResponse.toObj(resp);
			updateView ();
		}

        /// <summary>
        /// Shows any reported SmartException as a popup on this view.
        /// </summary>
        public override void ReportError(SmartException exception)
        {
            Mvx.Resolve<ISmartPopup>().PopupDisplayer(exception, this);
        }

        public IMvxCommand GoItemWeight
		{ 
			get
			{
				return new MvxCommand(() =>
					{
						ShowViewModel<GarnonoBoxItemViewModel> ();
					});
			} 
			set
			{

			}
		}
				
    }
}
