/*
 * Item subclass for offline use whose imageUrl override always returns an empty string.
 */
using MivaLinObjects;

namespace Shared.MivaLin.Model
{
	public class OfflineItem : Item
	{
		public OfflineItem() : base() { }

		public override string imageUrl { get { return ""; } }
	}
}
