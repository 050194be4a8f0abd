/*
 * Screen model whose one action, GoSettings, opens SettingsViewModel.
 */
using System.Linq.Expressions;
using Acr.UserDialogs;
using Shared.MivaLin.Model;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Shared.MivaLin.Comms;

namespace Shared
{
	public class ExitAppViewModel : BaseViewModel
	{
		public override void Start()
		{
			base.Start();
		}

		/// <summary>
		/// A new command is built on every read, and the empty setter lets bindings assign without
		/// effect.
		/// </summary>
		public IMvxCommand GoSettings
		{ 
			get
			{
				return new MvxCommand(() =>
					{
						ShowViewModel<SettingsViewModel>();
					});
			} 
			set
			{

			}
		}
	}
}
