/*
 * Operator home screen. Start loads the chosen store from settings, and the three label getters
 * read its name, address and manager. The navigation methods open the main, admin dashboard, box
 * status and intervention screens.
 */
using System.Linq.Expressions;
using Acr.UserDialogs;
using Shared.MivaLin.Model;
using Cirrious.CrossCore;
using Shared.MivaLin.Comms;

namespace Shared
{
	public class OperatorMenuViewModel : MenuViewModel
	{
		/// <summary>
		/// Null until Start calls load, so the label getters must not be read before Start has run.
		/// </summary>
		private Store _store;
		private string _storeName;
		private string _storeAddress;
		private string _storeManager;

		public override void Start()
		{
			base.Start();
			load ();
		}

		private void load(){
			_store = AppManager.instance.settings.OperatorStore;
		}

		public string StoreName 
		{
			// The getters read the store that load takes from the settings; setters store into
			// separate fields the getters never read.
			get { return this._store.name; }
			set
			{
				_storeName = value;
				RaisePropertyChanged(() => StoreName);
			}
		}

		public string StoreAddress 
		{
			get {
				// A null address falls back to fixed English text, not a localized string; a null
				// manager name does the same below.
				if (_store.address != null) {
					return _store.address;
				} else {
					return "Missing address";
				}
			}
			set {
				_storeAddress = value;
				RaisePropertyChanged (() => StoreAddress);
			}
		}

		public string StoreManager 
		{
			get {
				if (_store.managerName != null) {
					return _store.managerName;
				} else {
					return "Missing manager name";
				}
			}
			set {
				_storeManager = value;
				RaisePropertyChanged (() => StoreManager);
			}
		}

		public void navToMainView()
		{
			// With no active order, NewOrder runs instead and the method returns; only an existing
			// order leads straight to MainViewModel.
			if (AppManager.instance.activeOrder == null) {
				NewOrder.Execute();
				return;
			}
			ShowViewModel<MainViewModel>();
		}

		public void navToAdminDashboard()
		{
			ShowViewModel<AdminDashboardViewModel>();
		}

		public void navToBoxStatus()
		{
			ShowViewModel<OperatorBoxListViewModel>();
		}

		public void navToInterventions()
		{
			ShowViewModel<OperatorInterventionViewModel>();
		}

		public override void SubscribeMessenger(){}
	}
}
