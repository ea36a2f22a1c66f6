/*
 * Holds the list of dictionaries used by the dictionary translator. The list is created once in
 * the constructor and is changed in place, never replaced.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using TBS.UI.Attributes;

namespace LSACreator.Models.Settings
{
    public class DictionaryTranslatorSettings
    {
        public List<DictionaryInfo> Dicionaries { get; }

        public DictionaryTranslatorSettings()
        {
            Dicionaries = new List<DictionaryInfo>();
        }
    }
}
