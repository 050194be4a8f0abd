/*
 * Guessed missing scanned item, with quantity and probability.
 */
namespace Shared
{
	public class GuessedItem
	{
		public ScannedItem scannedItem { get; set; }
		public long qty { get; set; }
		public double missingProbability { get; set; }
	}
}
