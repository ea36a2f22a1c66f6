/*
 * Represents a licence read from XML. The signature is checked once, at construction, while expiry
 * is checked against the clock on every read of IsExpired. The constructor verifies the raw text
 * of the signed fields before it parses SubscriptionEnd. A signed licence with a bad date
 * therefore still throws FormatException.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using LSACreator.Security;

namespace LSACreator.Licensing
{
    // A licence file: <License><Type/><RegisteredTo/><SubscriptionEnd/><Signature/></License>.
    // Signature: base64 DSA (SHA-1) signature of "Type\nRegisteredTo\nSubscriptionEnd" (UTF-8), verified
    // against Cerificates.NewPublicLicenseCertificate. SubscriptionEnd (xs:dateTime) may be left out.
    public class License
    {
        public string Type { get; private set; }

        public string RegisteredTo { get; private set; }

        public DateTime? SubscriptionEnd { get; private set; }

        public bool HasValidSignature { get; private set; }

        /// <summary>
        /// Compares with local time; a licence without an end date never expires.
        /// </summary>
        public bool IsExpired => SubscriptionEnd.HasValue && SubscriptionEnd.Value < DateTime.Now;

        public bool IsValid => HasValidSignature && !IsExpired;

        public License(XElement element)
        {
            Type = (string)element.Element("Type");
            RegisteredTo = (string)element.Element("RegisteredTo");
            string subscriptionEnd = (string)element.Element("SubscriptionEnd");
            string signature = (string)element.Element("Signature");

            // Missing elements join as empty strings, so with no SubscriptionEnd the signed text
            // is "Type\nRegisteredTo\n", ending in a newline.
            HasValidSignature = signature != null && VerifySignature(Type + "\n" + RegisteredTo + "\n" + subscriptionEnd, signature);
            // A missing element gives null, and an unparsable one throws FormatException.
            SubscriptionEnd = (DateTime?)element.Element("SubscriptionEnd");
        }

        public static License Parse(string xml)
        {
            return new License(XElement.Parse(xml));
        }

        private static bool VerifySignature(string data, string signature)
        {
            try
            {
                using (DSACryptoServiceProvider dsa = new DSACryptoServiceProvider())
                {
                    // The public key is imported on each call; a malformed key or signature gives
                    // false instead of an exception.
                    dsa.ImportCspBlob(Convert.FromBase64String(Cerificates.NewPublicLicenseCertificate));
                    return dsa.VerifyData(Encoding.UTF8.GetBytes(data), Convert.FromBase64String(signature));
                }
            }
            catch (Exception ex) when (ex is CryptographicException || ex is FormatException)
            {
                return false;
            }
        }
    }
}
