/*
 * Common response envelope whose header carries a status plus an optional numeric code and
 * exception level.
 */
namespace Shared
{
    public class BaseResponse
    {
        public ResponseHeader header { get; set; }
    }

    public class ResponseHeader
    {
        public ResponseStatus status { get; set; }
        public int? code { get; set; }
        public ExceptionLevel? level { get; set; }
    }
}
