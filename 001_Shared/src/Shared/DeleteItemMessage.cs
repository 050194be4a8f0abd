using Cirrious.MvvmCross.Plugins.Messenger;

namespace Shared
{
	/// <summary>
	/// Asks to take one off a line (a bag at the POS step); the pair of AddItemMessage.
	/// </summary>
	public class DeleteItemMessage : MvxMessage
	{
		public DeleteItemMessage(object sender, object item)
			: base(sender)
		{
			scannedItem = (ScannedItem)item;
		}

		public ScannedItem scannedItem { get; set; }
	}
}
