/*
 * Stores the API key used by the Google translator.
 */
namespace LSACreator.Models.Settings
{
    public class GoogleTranslatorSettings
    {
        public string APIKey { get; set; }
    }
}
