namespace Shared
{
	/// <summary>
	/// A staff member's role.
	/// </summary>
	public class Role
	{
		public long id {get;set;}
		public string name {get;set;}
	}
}
