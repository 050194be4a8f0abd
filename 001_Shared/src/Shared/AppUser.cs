namespace Shared
{
	/// <summary>
	/// The device's user as the server signed it in.
	/// </summary>
	public class AppUser
	{
		public long id {get;set;}
		public string uuid {get;set;}
		public Profile profile {get;set;}
		public bool useBasketCalculation {get;set;}
	}
}
