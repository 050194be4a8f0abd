/*
 * Request body carrying only the user id whose orders are looked up.
 */
namespace Shared
{
    public class OrderLookupRequest
    {
        public long userId;

        public OrderLookupRequest(long userId)
        {
            this.userId = userId;
        }
    }
}
