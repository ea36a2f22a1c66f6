/*
 * Describes one dictionary file used for translation: its source language, its target language and
 * its file path, with the form row for each field.
 */
using System.Globalization;
using LSACreator.ViewExtensions;
using TBS.UI.Attributes;

namespace LSACreator.Models.Settings
{
    public class DictionaryInfo
    {
        [UILayout(Row = 0)]
        [UICultureDictionary]
        public CultureInfo SourceLanguage { get; set; }

        [UILayout(Row = 1)]
        [UICultureDictionary]
        public CultureInfo TargetLanguage { get; set; }

        [UILayout(Row = 2)]
        public string DictionaryFilePath { get; set; }
    }
}
