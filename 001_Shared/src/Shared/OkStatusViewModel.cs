using System.Threading.Tasks;

namespace Shared
{
	/// <summary>
	/// The paid order's screen: its invoice document is loaded off the UI thread into Invoice,
	/// which the screen waits for when the user shares it.
	/// </summary>
	public class OkStatusViewModel : BaseViewModel
	{
		public long OrderId { get; private set; }

		public byte[] Invoice { get; private set; }

		public override void Start()
		{
			base.Start();
			OrderId = AppManager.instance.activeOrder.id;
			Task.Run(() => GeneralAsyncLoad(Configuration.getInvoiceDocumentFullURL(OrderId, false), (response, silent) => Invoice = response));
		}
	}
}
