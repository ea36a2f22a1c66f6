// Stands in for DevExpress's SharedDictionaryStorage (dictionaries added through any instance are shared by every SpellChecker) and its Hunspell dictionary, read by WeCantSpell.Hunspell.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using WeCantSpell.Hunspell;

namespace DevExpress.XtraSpellChecker
{
    public class SharedDictionaryStorage : Component
    {
        internal static readonly List<HunspellDictionary> s_dictionaries = new List<HunspellDictionary>();

        public IList<HunspellDictionary> Dictionaries
        {
            get { return s_dictionaries; }
        }
    }

    public class HunspellDictionary
    {
        private WordList m_words;

        public string DictionaryPath { get; set; }

        public string GrammarPath { get; set; }

        public CultureInfo Culture { get; set; }

        public void Load()
        {
            if (m_words == null)
                m_words = WordList.CreateFromFiles(DictionaryPath, GrammarPath);
        }

        internal WordList Words
        {
            get
            {
                Load();
                return m_words;
            }
        }
    }
}
