/*
 * Json.NET fills this object from the reply and leaves either property null when its key is
 * absent.
 */
using Newtonsoft.Json;

namespace LSACreator.Models.GoogleTranslate
{
    // Google Translate v2 response
    public class Response
    {
        [JsonProperty("data")]
        public ResponseData Data { get; set; }

        [JsonProperty("error")]
        public ResponseError Error { get; set; }
    }
}
