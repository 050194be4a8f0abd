/*
 * Request attaching a member id to the active order, whose id comes from the base.
 */
namespace Shared
{
	public class ScanCustomerRequest : BaseOrderRequest
	{
		public string memberId;

		public ScanCustomerRequest(string memberId)
		{
			this.memberId = memberId;
		}
	}
}
