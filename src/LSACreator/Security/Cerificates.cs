/*
 * Holds licence public-key material as static read-only fields, one as a string and one as a byte
 * array. The class only stores these values and does nothing with them, so the code that reads
 * them decides how each is interpreted.
 */
using System.Security.Cryptography.X509Certificates;

namespace LSACreator.Security
{
    internal static class Cerificates
    {
        public static readonly string NewPublicLicenseCertificate = "BgIAAAAiAABEU1MxAAQAAIM2IcW7Xa8dJt+5WlfVRNaRtmOzQ6IIuTO2AR6cpM2dQ4QG9D94fFdiXkbC4I4jbo+EvQSCIJW04emmXDUhIfNgsQ3u7DMeHbMUfUFwkNDa+LIADrgZqJIg4HYfSvOx/sBSs9QIyF5ItPATTWPql7yipt7DZIM8qP39YnDICUpsvHxzbSuuLQ8MdFnfDNE2CvTVFqJVLjDVSAhNQ17vaV4UnxZPhkJX9aD6te2kOsUitrbnanilNKIVxgbGE6k/Y/Qh0stm7F6hVWbT/Os86I61oqGKQsTDqQRkIWThaYmrTSDwcB4FmVU3LAMtQRNhnjd2uVcb8UEnst0urQIvqartI0CAG1hYKEZY1GMxN76B8+/lT8txNOQYF1n/tCaNjIoNMr2LvhUa3YaL/1YICrEBTZzg+WKAL2ri3MgtwA3c2tMeaxYzV5HGD75YJjgLsqII8tK3rRST0i/FC0tkN2DCjoVG7nxiPtLFqzRYNvj46PAj1n6P27s/zoTo0JH+lNVQjW25P/pIVprdfAsKfYLMCUBTJmARRNNqXVy8pBqWPnR1KxugHqE6NOgS";

        /// <summary>
        /// Only the array reference is read-only, so any code that can see this field can still
        /// change its elements.
        /// </summary>
        public static readonly byte[] PublicLicenseCertificate = new byte[]
        {
            0x00
        };

    }
}
