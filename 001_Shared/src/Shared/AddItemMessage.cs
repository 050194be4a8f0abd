/*
 * Messenger message carrying one scanned item; the constructor casts the object argument to
 * ScannedItem, so passing another type throws.
 */
using Cirrious.MvvmCross.Plugins.Messenger;
namespace Shared
{
    public class AddItemMessage : MvxMessage
    {
        public AddItemMessage(object sender,object item)
            : base(sender)
        {
            this.scannedItem = (ScannedItem)item;
        }
        public ScannedItem scannedItem
        {
            get;set;
        }
    }
}
