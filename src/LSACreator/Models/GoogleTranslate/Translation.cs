/*
 * One translated text taken from the reply's translations list.
 */
using Newtonsoft.Json;

namespace LSACreator.Models.GoogleTranslate
{
    public class Translation
    {
        [JsonProperty("translatedText")]
        public string TranslatedText { get; set; }
    }
}
