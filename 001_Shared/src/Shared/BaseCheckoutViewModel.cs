/*
 * Base for checkout screens. It subscribes to no messages and adds a bindable TotalItems string
 * that raises a change notification on every set.
 */
using Cirrious.MvvmCross.ViewModels;
using Java.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Cirrious.CrossCore.Plugins;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Acr.UserDialogs;

namespace Shared
{
	public class BaseCheckoutViewModel : MenuViewModel
	{
		protected string _totalItems;

		public override void SubscribeMessenger()
		{
		}

		public string TotalItems
		{
			get { return _totalItems; }
			set
			{
				_totalItems = value;
				RaisePropertyChanged(() => TotalItems);
			}
		}
	}
}
