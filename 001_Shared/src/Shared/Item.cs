using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// A product of the store's catalogue.
	/// </summary>
	public class Item
	{
		public string id {get;set;}
		public string barcode {get;set;}
		public string shortName {get;set;}
		public string image {get;set;}
		public HashSet<ItemIdentifier> additionalIdentifiers {get;set;}
		public virtual string imageUrl {get {return image;}}

		public Item ()
		{
		}
	}

	/// <summary>
	/// A further code under which an item is scanned.
	/// </summary>
	public class ItemIdentifier
	{
		public string code {get;set;}
	}
}
