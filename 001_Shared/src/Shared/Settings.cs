namespace Shared
{
	/// <summary>
	/// The device's settings: the server's address and the staff member signed in on it.
	/// </summary>
	public class Settings
	{
		public string serverIP {get;set;}
		public User Operator {get;set;}
		public string operatorName {get;set;}
		public long OperatorStoreId {get;set;}
		public Store OperatorStore {get;set;}
		public bool IsAuthenticated {get;set;}
		public bool IsAdmin {get;set;}
		public bool IsOperator {get;set;}
		public bool IsRescanComplete {get;set;}
	}
}
