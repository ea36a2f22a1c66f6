/*
 * Translates a string by exact lookup in dictionary files. The constructor registers each
 * dictionary with no contents loaded. Translate walks the dictionaries in the order they were
 * given and skips any whose source or target language does not fit; a neutral language fits every
 * culture. A file is read the first time its dictionary is used and is then cached, and the first
 * dictionary that contains the text supplies the result.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LSACreator.Data;
using LSACreator.Models.Settings;
using LSACreator.Plugins;

namespace LSACreator.Translators
{
    public partial class DictionaryTranslator : ITranslator
    {
        DictionaryInfo[] m_keys;

        public DictionaryTranslator(IEnumerable<DictionaryInfo> dics)
        {
            m_dics = new Dictionary<DictionaryInfo, Dictionary<string, string>>();
            // Dictionary.Add throws if two entries in the sequence are equal as keys, so each
            // DictionaryInfo must be distinct.
            foreach (DictionaryInfo item in dics)
                m_dics.Add(item, null);

            // Translate loops over this copy of the keys rather than over m_dics itself, because
            // it writes loaded contents back into m_dics inside the loop.
            m_keys = m_dics.Keys.ToArray();
        }

        public string Translate(string source, CultureInfo sourceCulture, CultureInfo destinationCulture)
        {
            foreach (DictionaryInfo key in m_keys)
            {
                if (CultureHelper.IsNeutralLanguage(key.SourceLanguage) || key.SourceLanguage.Name == sourceCulture.Name)
                {
                    if (CultureHelper.IsNeutralLanguage(key.TargetLanguage) || key.TargetLanguage.Name == destinationCulture.Name)
                    {
                        Dictionary<string, string> dictionary = m_dics[key];
                        if (dictionary == null)
                            m_dics[key] = dictionary = DictionaryManager.ReadDictionaryFromFile(key.DictionaryFilePath, null);

                        // The lookup is on the whole source string, so a dictionary holding "Save"
                        // does not match "Save ".
                        if (dictionary.TryGetValue(source, out string translated))
                            return translated;
                    }
                }
            }

            // Null means no matching dictionary held the text, so the caller can tell this apart
            // from a real translation.
            return null;
        }
    }
}
