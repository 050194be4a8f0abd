/*
 * Store record with its identity, display details and mobile payment settings. PaymentOptions is
 * an ObservableCollection, so bound lists are told when it changes.
 */
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using Shared.MivaLin.Model;

namespace Shared
{
	public class Store
	{
		public long id {get;set;}
		public string code {get;set;}
		public string name {get;set;}
		public string address {get;set;}
		public string managerName {get;set;}
        public MobilePaymentConnectivityDetails mpConnectivityDetails { get; set; }
        public ObservableCollection<PaymentOption> PaymentOptions { get; set; }
    }
}
