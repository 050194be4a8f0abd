namespace Shared
{
	/// <summary>
	/// Gives the address of an item's picture.
	/// </summary>
	public interface IImageURLResolver
	{
		string GetImageURL(Item item);
		string GetImageURL(ItemErrorDto item);
		string GetImageUrlFromBarcode(string barcode);
	}
}
