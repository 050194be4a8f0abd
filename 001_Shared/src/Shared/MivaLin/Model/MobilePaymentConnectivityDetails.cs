/*
 * Payment gateway connection settings: site, rang, merchant id, an HMAC key, a 3-D Secure URL and
 * a payment URL.
 */
using Newtonsoft.Json;
using System;

namespace Shared.MivaLin.Model
{
    public class MobilePaymentConnectivityDetails
    {
        public long id { get; set; }
        public String site { get; set; }
        public String rang { get; set; }
        public String merchantId { get; set; }
        public String hmacKey { get; set; }
        public String dddSecureUrl { get; set; }
        public String paymentUrl { get; set; }
        /// <summary>
        /// id is not set here, so it keeps 0 unless deserialization fills it.
        /// </summary>
        public MobilePaymentConnectivityDetails(String site, String rang, String merchantId, String hmacKey, String dddSecureUrl, String paymentUrl)
        {
            this.site = site;
            this.rang = rang;
            this.merchantId = merchantId;
            this.hmacKey = hmacKey;
            this.dddSecureUrl = dddSecureUrl;
            this.paymentUrl = paymentUrl;
        }
        /// <summary>
        /// Json.NET uses this class's only constructor, matching its parameters to JSON properties
        /// by name, and then sets the remaining settable property, id.
        /// </summary>
        public static MobilePaymentConnectivityDetails toObj(String json)
        {
            return JsonConvert.DeserializeObject<MobilePaymentConnectivityDetails>(json);
        }
    }
}
