using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// One check of the cart's content against its weight.
	/// </summary>
	public class ValidationDetails
	{
		public bool isSuccessfull {get;set;}
		public string validationReadonKey {get;set;}
		public List<GuessedItem> possibleMissingItems {get;set;}
	}
}
