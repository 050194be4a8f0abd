/*
 * Screen model whose GoExit method opens ExitAppViewModel.
 */
using System.Linq.Expressions;
using Acr.UserDialogs;
using Shared.MivaLin.Model;
using Cirrious.CrossCore;
using Shared.MivaLin.Comms;

namespace Shared
{
	public class MarketViewModel : BaseViewModel
	{
		public void GoExit()
		{
			ShowViewModel<ExitAppViewModel> ();
		}
	}
}
