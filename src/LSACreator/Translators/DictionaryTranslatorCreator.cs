/*
 * Builds a new dictionary translator from the configured dictionaries on every call, so each
 * translator starts with no files loaded.
 */
using LSACreator.Plugins;

namespace LSACreator.Translators
{
    public class DictionaryTranslatorCreator : ITranslatorCreator
    {
        public string TranslatorDisplayName => Names.DictionaryTranslate;

        public ITranslator CreateTranslator()
        {
            return new DictionaryTranslator(ApplicationSettings.Instance.DictionaryTranslator.Dicionaries);
        }
    }
}
