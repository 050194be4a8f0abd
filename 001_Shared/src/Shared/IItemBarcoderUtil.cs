using System.Collections.Generic;

namespace Shared
{
	/// <summary>
	/// Reads the store's barcodes: weighted codes, manual input, and the code and weight they carry.
	/// </summary>
	public interface IItemBarcoderUtil
	{
		bool isWeightedItem(string barcode);
		string ManageManualBarcode(string barcode);
		Dictionary<string, string> parseBarcode(string barcode);
	}
}
