using System.Collections.Generic;
using LSACreator.Models.Settings;

namespace LSACreator.Translators
{
    public partial class DictionaryTranslator
    {
        // Dictionaries read from their files on first use (null until then)
        private readonly Dictionary<DictionaryInfo, Dictionary<string, string>> m_dics;
    }
}
