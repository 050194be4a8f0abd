using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace Shared
{
	/// <summary>
	/// The user's past orders, loaded on start; the backend answers a user with none with
	/// NoHistoricalOrdersSmartException, which the popup reports.
	/// </summary>
	public class HistoricalTransactionsViewModel : MenuViewModel
	{
		private List<SmartOrder> _historicalOrders = new List<SmartOrder>();

		public List<SmartOrder> HistoricalOrders
		{
			get { return _historicalOrders; }
			set
			{
				_historicalOrders = value;
				RaisePropertyChanged(() => HistoricalOrders);
			}
		}

		public override void Start()
		{
			base.Start();
			GeneralAsyncLoad(Configuration.getHistoricalOrdersFullURL(AppManager.instance.appUser), (response, silent) =>
			{
				HistoricalOrders = JsonConvert.DeserializeObject<List<SmartOrder>>(Encoding.UTF8.GetString(response));
			});
		}
	}
}
