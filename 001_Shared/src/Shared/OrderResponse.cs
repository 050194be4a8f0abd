/*
 * Server response carrying a SmartOrder alongside the common response header.
 */
using MivaLinObjects;

namespace Shared
{
    public class OrderResponse : BaseResponse
    {
        public SmartOrder order { get; set; }
    }
}
