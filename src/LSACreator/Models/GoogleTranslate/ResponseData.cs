/*
 * Payload of a successful reply; a list whose JSON key is absent stays null rather than empty.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LSACreator.Models.GoogleTranslate
{
    public class ResponseData
    {
        [JsonProperty("translations")]
        public List<Translation> Translations { get; set; }

        [JsonProperty("languages")]
        public List<SupportedLanguage> Languages { get; set; }
    }
}
