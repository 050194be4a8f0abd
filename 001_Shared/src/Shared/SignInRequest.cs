/*
 * Sign-in request body pairing a device uuid string with a user profile.
 */
namespace Shared
{
    public class SignInRequest
    {
        public string uuid;
        public Profile profile;

        public SignInRequest(string uuid, Profile profile)
        {
            this.uuid = uuid;
            this.profile = profile;
        }
    }
}
