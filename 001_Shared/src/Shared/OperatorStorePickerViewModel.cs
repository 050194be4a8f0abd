/*
 * Lists all stores available to the operator and filters them by name as the user types. load
 * sends the operator from settings to the all-stores URL. ProcessResponse replaces the list on the
 * main thread, resets the filter to the full list and clears the search text. Picking a store
 * saves its id and the store itself into settings, then opens OperatorMenuViewModel, which reads
 * that store back from settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Shared.MivaLin.Model;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
	public class OperatorStorePickerViewModel : MenuViewModel
	{
		private List<Store> _stores = new List<Store>();

		private string _searchString;
		/// <summary>
		/// Null until the first reply arrives.
		/// </summary>
		private List<Store> _filteredStores;

		public override void Start()
		{
			base.Start();
			load ();
		}

		private async void load(){
			await this.GeneralAsyncLoad (Configuration.getAllStoresFullURL (), AppManager.instance.settings.Operator, ProcessResponse);
		}

		public string SearchString {
			get {
				return _searchString;
			}
			set {
				_searchString = value;
				// Empty or null text shows the full list itself, not a copy.
				if(string.IsNullOrEmpty(value)){
					_filteredStores = _stores;
				}else{
					// Matching is a lower-cased substring test on the name, so "cen" matches
					// "Central". Lower-casing follows the current culture.
					_filteredStores = _stores.Where (s=>s.name.ToLower().Contains(value.ToLower())).ToList();
				}
				RaisePropertyChanged(()=>SearchString);
				RaisePropertyChanged(()=>FilteredStores);
			}
		}

		public List<Store> FilteredStores{
			get{ 
				return _filteredStores; 
			}
		}

		public List<Store> Stores {
			get {
				return _stores;
			}
			set {
				// Setting Stores does not refresh FilteredStores; only a new search text or a
				// server reply does.
				_stores = value;
				RaisePropertyChanged(()=>Stores);
			}
		}

		public virtual IMvxCommand StoreSelectedCommand {
			get {
				return new MvxCommand<Store> (store => {
					AppManager.instance.settings.OperatorStoreId = store.id;
					AppManager.instance.settings.OperatorStore = store;
					ShowViewModel<OperatorMenuViewModel>();
				});
			}
			set {

			}
		}

		private void ProcessResponse (byte[] byteContent, bool silent)
		{
			var resp = System.Text.Encoding.UTF8.GetString (byteContent);
			var stores = JsonConvert.DeserializeObject<List<Store>> (resp);
			InvokeOnMainThread(() => {
				_stores = stores;
				_filteredStores = _stores;
				_searchString = null;
				RaiseAllPropertiesChanged();
			});
		}

		public IMvxCommand GoSettings
		{ 
			get
			{
				return new MvxCommand(() =>
				{
					ShowViewModel<SettingsViewModel>();
				});
			}
		}

		public override void SubscribeMessenger(){}
	}
}
