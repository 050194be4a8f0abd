/*
 * ScannedItem subclass that adds nothing beyond a parameterless constructor chaining to the base.
 */
using MivaLinObjects;

namespace Shared.MivaLin.Model
{
	public class OfflineScannedItem : ScannedItem
	{
        public OfflineScannedItem() : base() { }
	}
}
