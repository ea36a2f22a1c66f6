/*
 * Error object of a failed reply: an overall message plus the detailed Error entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LSACreator.Models.GoogleTranslate
{
    public class ResponseError
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("errors")]
        public List<Error> Errors { get; set; }
    }
}
