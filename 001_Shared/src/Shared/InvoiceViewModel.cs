using System.Threading.Tasks;

namespace Shared
{
	/// <summary>
	/// One past order's invoice: the view shows its images; ShowInvoice loads its document (the
	/// first invoice, or the second "metro" one) into Invoice for sharing.
	/// </summary>
	public class InvoiceViewModel : BaseViewModel
	{
		/// <summary>
		/// True when the last document could not be had; hides the app-wide flag for this screen.
		/// </summary>
		public new bool isOffline;

		public long OrderId { get; private set; }

		public byte[] Invoice { get; private set; }

		public void Init(long orderId)
		{
			OrderId = orderId;
		}

		public async Task ShowInvoice(bool isIsrael)
		{
			Invoice = null;
			isOffline = !await GeneralAsyncLoad(Configuration.getInvoiceDocumentFullURL(OrderId, !isIsrael), (response, silent) => Invoice = response);
		}
	}
}
