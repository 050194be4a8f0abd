namespace Shared
{
	/// <summary>
	/// The device profile sent with a sign-in.
	/// </summary>
	public class Profile
	{
		public string uuid {get;set;}
		public string appVersion {get;set;}
	}
}
