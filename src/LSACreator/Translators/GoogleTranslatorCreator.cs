/*
 * Builds a new Google translator on each call from the API key in the application settings; an
 * empty key makes the call throw.
 */
using LSACreator.Plugins;

namespace LSACreator.Translators
{
    public class GoogleTranslatorCreator : ITranslatorCreator
    {
        public string TranslatorDisplayName => "Google Translate";

        public ITranslator CreateTranslator()
        {
            return new GoogleTranslator(ApplicationSettings.Instance.GoogleTranslator.APIKey);
        }
    }
}
