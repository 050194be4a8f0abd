/*
 * Checks how a Cart gets its number: digits framed by 743…743, else a numeric barcode, else the
 * id.
 */
using Shared;
using Xunit;

namespace Checkpoint.Tests
{
	public class CartTests
	{
		[Fact]
		public void CartNumberComesFromTheFramedBarcodeElseFromTheBarcodeElseTheId()
		{
			Assert.Equal(12345, new Cart { barcode = "7430000012345743" }.number);
			Assert.Equal(17, new Cart { barcode = "17", id = 3 }.number);
			Assert.Equal(3, new Cart { barcode = "cart-x", id = 3 }.number);
		}
	}
}
