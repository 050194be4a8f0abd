/*
 * HMAC-SHA512 helper: HmacCalc decodes a hex secret into key bytes, hashes the UTF-8 message with
 * it, and returns the digest as uppercase hex.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Globalization;
using System.Security.Cryptography;

namespace Shared.MivaLin.Utils
{
	public static class HashUtils
	{

        public static string HmacCalc(string message, string secret)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] keyBytes = HexDecode(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using HMACSHA512 cryptographer = new HMACSHA512(keyBytes);

            byte[] bytes = cryptographer.ComputeHash(messageBytes);
            

            // BitConverter gives "AB-CD-..."; stripping the dashes leaves 128 hex characters for
            // the 64-byte hash.
            return BitConverter.ToString(bytes).Replace("-", "").ToUpper();
        }

        public static byte[] HexDecode(string hex)
        {
            // For example, "0A1F" yields two bytes; an odd-length input drops its last digit, and
            // a non-hex pair makes byte.Parse throw.
            var bytes = new byte[hex.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            return bytes;
        }
    }
}
