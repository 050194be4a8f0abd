/*
 * Box record that also carries its own click command, so a bound list can open a box.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.ViewModels;
using System.Collections.Generic;

namespace Shared
{
	public class SmartBox
	{
		public long id {get;set;}
		public bool online {get;set;}
		public Scale scale {get;set;}
		public string description {get;set;}

		public IMvxCommand BoxClicked {
			get {
				return new MvxCommand(() => {
					// Clicks on offline boxes do nothing. An online box opens OperatorBoxViewModel
					// with its id passed as the string parameter "boxId". The request is built by
					// hand and sent through the view dispatcher, since this class has no
					// ShowViewModel of its own.
					if(online){
						var dispatcher = Cirrious.CrossCore.Mvx.Resolve<IMvxViewDispatcher>();
						var request = MvxViewModelRequest<OperatorBoxViewModel>.GetDefaultRequest();
						request.ParameterValues = new Dictionary<string, string>();
						request.ParameterValues.Add("boxId", this.id.ToString());
						dispatcher.ShowViewModel(request);
					}
				});

			} set {

			}
		}
	}
}
