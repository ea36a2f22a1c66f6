/*
 * One entry in a Google Translate error's list, bound by Json.NET to the lower-case keys message,
 * reason and domain.
 */
using Newtonsoft.Json;

namespace LSACreator.Models.GoogleTranslate
{
    public class Error
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("reason")]
        public string Reason { get; set; }

        [JsonProperty("domain")]
        public string Domain { get; set; }
    }
}
