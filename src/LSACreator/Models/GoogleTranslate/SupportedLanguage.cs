/*
 * One entry of the languages list, holding only the language string.
 */
using Newtonsoft.Json;

namespace LSACreator.Models.GoogleTranslate
{
    public class SupportedLanguage
    {
        [JsonProperty("language")]
        public string Language { get; set; }
    }
}
