using System.Linq;

namespace Shared
{
	/// <summary>
	/// The device's settings: the server's address and the staff member signed in on it, whose
	/// roles make them an admin or an operator.
	/// </summary>
	public class Settings
	{
		public string serverIP {get;set;}
		public User Operator {get;set;}
		public string operatorName {get;set;}
		public long OperatorStoreId {get;set;}
		public Store OperatorStore {get;set;}
		public bool IsAuthenticated {get;set;}
		public bool IsAdmin { get { return Operator != null && Operator.roles.Any(r => r.name == "admin"); } }
		public bool IsOperator { get { return Operator != null && Operator.roles.Any(r => r.name == "operator"); } }
		public bool IsRescanComplete {get;set;}
	}
}
