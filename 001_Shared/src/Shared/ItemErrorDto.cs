namespace Shared
{
	/// <summary>
	/// An item that the basket calculation could not take, with its picture.
	/// </summary>
	public class ItemErrorDto
	{
		public string imageFullName {get;set;}
		public string description {get;set;}
	}
}
