/*
 * Cart data read from JSON. Its number is derived from the barcode, and ShouldSerializenumber
 * keeps it out of serialized JSON under the Json.NET naming convention.
 */
using Newtonsoft.Json;
using System;

namespace Shared
{
    public class Cart
    {
        public Int64 id { get; set; }
        public string barcode { get; set; }
        public double weight { get; set; }
        public Store store { get; set; }
        public Int64 number
        {
            get
            {
                Int64 ret;
                // For a 16-character barcode that starts and ends with 743, the five characters
                // from offset 8 are the number: 7430000012345743 gives 12345.
                if (barcode.StartsWith("743") && barcode.Length == 16 && barcode.EndsWith("743"))
                {
                    var numberDigits = barcode.Substring(8, 5);
                    return Int64.Parse(numberDigits);
                }
                ret = 0;
                // Any other barcode is parsed whole, and a parse failure falls back to id. A null
                // barcode throws earlier, at StartsWith.
                try
                {
                    ret = Int64.Parse(barcode);
                }
                catch
                {
                    ret = this.id;
                }
                return ret;
            }

        }

        public bool ShouldSerializenumber()
        {
            return false;
        }

        public static Cart toObj(string json)
        {
                return JsonConvert.DeserializeObject <Cart>(json);
           
        }


    }
}
