/*
 * Finds and registers a Hunspell dictionary for a culture once, caching the result by culture
 * name. A miss is cached as null, so a missing dictionary isn't searched for again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DevExpress.XtraSpellChecker;

namespace LSACreator.Forms.Controls
{
    public partial class SpellCheckTextBox
    {
        private static readonly Dictionary<string, CultureInfo> s_loadedDictionaries;

        private static CultureInfo TryLoadLanguage(CultureInfo culture, bool isParentLanguage)
        {
            CultureInfo loaded;
            if (s_loadedDictionaries.TryGetValue(culture.Name, out loaded))
                return loaded;

            string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dictionaries");
            // The underscore form (de_DE) is tried before the culture's own hyphenated name
            // (de-DE), and both the .dic and the .aff file must exist.
            foreach (string name in new[] { culture.Name.Replace('-', '_'), culture.Name })
            {
                string dictionaryPath = Path.Combine(directory, name + ".dic");
                string grammarPath = Path.Combine(directory, name + ".aff");
                // The invariant culture's empty name never matches a file.
                if ((name.Length > 0) && File.Exists(dictionaryPath) && File.Exists(grammarPath))
                {
                    s_dictionaries.Dictionaries.Add(new HunspellDictionary { DictionaryPath = dictionaryPath, GrammarPath = grammarPath, Culture = culture });
                    loaded = culture;
                    break;
                }
            }

            // Example: with no de_AT files, de-AT falls back to its parent de. The flag stops the
            // parent from falling back further, so only one level is tried, and the de culture is
            // what gets cached for de-AT.
            if ((loaded == null) && (!isParentLanguage) && (culture.Parent.Name.Length > 0))
                loaded = TryLoadLanguage(culture.Parent, true);

            s_loadedDictionaries[culture.Name] = loaded;
            return loaded;
        }
    }
}
