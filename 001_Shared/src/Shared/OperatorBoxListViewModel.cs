/*
 * Loads the boxes of the operator's chosen store in two chained requests while a HUD is shown.
 * Start takes the store id from settings. load first asks for a count for that store, and
 * WavesCountProcessResponse widens the timeout by that count before requesting the box list.
 * ProcessResponse swaps in the list on the main thread and hides the HUD. BaseReportError also
 * hides the HUD when loading fails.
 */
using System;
using System.Linq.Expressions;
using Acr.UserDialogs;
using System.Collections.Generic;
using Shared.MivaLin.Model;
using System.Text;
using Cirrious.CrossCore;
using Shared.MivaLin.Comms;
using Newtonsoft.Json;

namespace Shared
{
	public class OperatorBoxListViewModel : MenuViewModel
	{
		private long storeId;
		private List<SmartBox> _boxes = new List<SmartBox>();
		public override void Start()
		{
			base.Start();
			storeId = AppManager.instance.settings.OperatorStoreId;
			load ();
		}

		public async void load(){
			Mvx.Resolve<IHud> ().Show ("");
			await this.GeneralAsyncLoad (Configuration.getNumberOfBoxesInStore (), storeId, WavesCountProcessResponse, true);
		}
		public List<SmartBox> Boxes {
			get {
				return _boxes;
			}
			set {
				_boxes = value;
				RaisePropertyChanged (() => Boxes);
			}
		}

		private void WavesCountProcessResponse (byte[] byteContent, bool silent)
		{
			var resp = System.Text.Encoding.UTF8.GetString (byteContent);
			int waveCount;
			try{
				waveCount = int.Parse(resp);
			}catch{
				waveCount = 0;
			}
			// A reply of "4" adds 20 seconds to the current value, and text that won't parse adds
			// nothing. The box list is requested only after this, so it gets the longer timeout.
			SecondsForTimeoutException+= waveCount * 5;
			callToGetBoxesService ();
		}

		private async void callToGetBoxesService(){
			await this.GeneralAsyncLoad (Configuration.getBoxListByStoreFullURL (), storeId, ProcessResponse, true);
		}

		private void ProcessResponse (byte[] byteContent, bool silent)
		{
			var resp = System.Text.Encoding.UTF8.GetString (byteContent);
			var boxes = JsonConvert.DeserializeObject<List<SmartBox>> (resp);
			InvokeOnMainThread(() => {
				_boxes = boxes;
				RaiseAllPropertiesChanged();
			});
			// The HUD is hidden right away, while the list swap may still be queued on the main
			// thread.
			Mvx.Resolve<IHud> ().Hide ();
		}

		public override void BaseReportError (SmartException exception, string url, object obj, Action<byte[], bool> responseStreamHandler, bool silent = false)
		{
			Mvx.Resolve<IHud> ().Hide ();
			base.BaseReportError (exception, url, obj, responseStreamHandler, silent);
		}

		public override void SubscribeMessenger(){}
	}
}
