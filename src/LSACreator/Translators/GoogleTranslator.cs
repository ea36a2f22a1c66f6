/*
 * Translates text through the Google Translate REST service. On first use the list of supported
 * language codes is downloaded once and kept for all instances. Each culture is then mapped to a
 * code in that list, the text is sent in a query string, and the first translation in the JSON
 * reply is returned. Web errors go to HandleError, which always throws and prefers the error
 * detail found in the reply body. Any other failure during a translation makes Translate return
 * null.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using TBS;
using TBS.Net;
using LSACreator.Models;
using Newtonsoft.Json.Linq;
using LSACreator.Properties;
using LSACreator.Plugins;

namespace LSACreator.Translators
{
    public class GoogleTranslator : ITranslator
    {
        /// <summary>
        /// This list is static, so it is fetched once with the key of whichever instance translates
        /// first and is then shared by every instance.
        /// </summary>
        private static string[] SupportedLanguages;

        /// <summary>
        /// An app setting can replace the default service address; without that setting the
        /// built-in address is used.
        /// </summary>
        private static readonly string ServiceAddress = System.Configuration.ConfigurationManager.AppSettings["GoogleTranslateAddress"] ?? "https://www.googleapis.com/language/translate/v2";

        public string Key { get; private set; }
        private TimeoutWebClient m_webclient = new TimeoutWebClient();

        /// <summary>
        /// An empty or null key fails here, before any request is made.
        /// </summary>
        public GoogleTranslator(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new Exception(ExceptionNames.GoogleTranslateNoKeyException);
            
            Key = key;

            m_webclient.Headers["User-Agent"] = ApplicationInfo.ProductFullName;
            m_webclient.Encoding = Encoding.UTF8;
        }

        public string Translate(string source, CultureInfo sourceCulture, CultureInfo destinationCulture)
        {
            // Empty or null text is returned unchanged without calling the service.
            if (string.IsNullOrEmpty(source))
                return source;

            if (SupportedLanguages == null)
                SupportedLanguages = GetSupportedLanguages();
            
            string sc = sourceCulture.Name;
            string dc = destinationCulture.Name;

            // Both the full culture name and the two-letter code are tried. For example, "pt-BR"
            // is kept if the list contains it and otherwise becomes "pt".
            if (!SupportedLanguages.Contains(sc))
                sc = sourceCulture.TwoLetterISOLanguageName;
            if (!SupportedLanguages.Contains(dc))
                dc = destinationCulture.TwoLetterISOLanguageName;

            if (!SupportedLanguages.Contains(sc))
                throw new Exception(ExceptionNames.LanguageNotSupportedExceptionF.ErrorSafeFormat(CultureHelper.GetDisplayName(sourceCulture)));
            if (!SupportedLanguages.Contains(dc))
                throw new Exception(ExceptionNames.LanguageNotSupportedExceptionF.ErrorSafeFormat(CultureHelper.GetDisplayName(destinationCulture)));

            // The service address is argument 4 but comes first in the format. Only the source
            // text is URL-encoded; the key and the language codes are inserted as they are.
            string address = string.Format("{4}?key={0}&source={1}&target={2}&q={3}", Key, sc, dc, HttpUtility.UrlEncode(source, Encoding.UTF8), ServiceAddress);
            try
            {
                string response = m_webclient.DownloadString(address);
                Models.GoogleTranslate.Response result = JsonConvert.DeserializeObject<Models.GoogleTranslate.Response>(response);
                // Only the first translation is used, and it is HTML-decoded, so an entity such as
                // &amp; becomes &.
                if (result.Data != null && result.Data.Translations != null)
                    return HttpUtility.HtmlDecode(result.Data.Translations.First().TranslatedText);
            }
            catch (WebException e)
            {
                HandleError(e);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Sends the key as a query-string parameter and collects the language code of each entry
        /// in the reply.
        /// </summary>
        private string[] GetSupportedLanguages()
        {
            NameValueCollection queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString["key"] = Key;
            string address = ServiceAddress + "/languages?" + queryString.ToString();
            try
            {
                string response = m_webclient.DownloadString(address);
                Models.GoogleTranslate.Response result = JsonConvert.DeserializeObject<Models.GoogleTranslate.Response>(response);
                if (result.Data != null && result.Data.Languages != null)
                    return result.Data.Languages.Select(i => i.Language).ToArray();
            }
            catch (WebException e)
            {
                HandleError(e);
            }
            catch { }
            // This is reached when the reply has no language list or a non-web error occurred, so
            // Translate never continues without a list.
            throw new Exception(ExceptionNames.GoogleDownloadSupportedLanguagesException);
        }

        /// <summary>
        /// Always throws. The first error entry in the reply body is used if there is one, then the
        /// error message, and otherwise the original web message.
        /// </summary>
        private void HandleError(WebException e)
        {
            Exception ex = new Exception(ExceptionNames.GoogleResponseExceptionF.ErrorSafeFormat(e.Message));

            Models.GoogleTranslate.Response googleResult = null;
            try
            {
                string data;
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // If the exception carries no response, or the body cannot be read or parsed,
                    // the exception is caught and the generic message built above is thrown
                    // instead.
                    e.Response.GetResponseStream().CopyTo(ms);
                    data = Encoding.Default.GetString(ms.ToArray());
                }
                googleResult = JsonConvert.DeserializeObject<Models.GoogleTranslate.Response>(data);
            }
            catch { }
            if (googleResult != null && googleResult.Error != null)
            {
                if (googleResult.Error.Errors != null && googleResult.Error.Errors.Count > 0)
                {
                    Models.GoogleTranslate.Error error = googleResult.Error.Errors.First();
                    // The message takes the form "message (reason, domain)".
                    throw new Exception(string.Format("{0} ({1}, {2})", error.Message, error.Reason, error.Domain));
                }
                else
                    throw new Exception(ExceptionNames.GoogleResponseExceptionF.ErrorSafeFormat(googleResult.Error.Message));
            }
            throw ex;
        }
    }
}
