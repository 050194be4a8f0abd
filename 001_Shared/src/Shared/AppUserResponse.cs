/*
 * Server response carrying the signed-in app user alongside the common response header.
 */
namespace Shared
{
    public class AppUserResponse : BaseResponse
    {
        public AppUser appUser { get; set;  }
    }
}
