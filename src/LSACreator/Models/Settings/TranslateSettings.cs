/*
 * Options for a translation run, laid out as a form in UILayout rows 0 to 7. Source and
 * destination each pair a resource culture with the language handed to the translator, so the two
 * can differ. Only two switches default to true: adding a missing language resource and ignoring
 * empty or null translations.
 */
using System.Globalization;
using LSACreator.ViewExtensions;
using TBS.UI.Attributes;

namespace LSACreator.Models.Settings
{
    [UIDisplay(typeof(ModelNames))]
    public class TranslateSettings
    {
        // Resource to translate from (neutral or a translation)
        [UILayout(Row = 0)]
        [UICultureDictionary(UICultureNeutralName.Neutral)]
        public CultureInfo SourceCulture { get; set; }

        // Language handed to the translator for the source
        [UILayout(Row = 1)]
        [UICultureDictionary]
        public CultureInfo SourceCultureLanguage { get; set; }

        [UILayout(Row = 2)]
        [UICultureDictionary]
        public CultureInfo DestinationCulture { get; set; }

        [UILayout(Row = 3)]
        [UICultureDictionary]
        public CultureInfo DestinationCultureLanguage { get; set; }

        [UILayout(Row = 4)]
        public bool AddLanguageResurceIfNotExists { get; set; } = true;

        [UILayout(Row = 5)]
        public bool ApplyListFilters { get; set; }

        [UILayout(Row = 6)]
        public bool IgnoreEmptyOrNullTranslations { get; set; } = true;

        [UILayout(Row = 7)]
        public bool OverrideExistingTranslation { get; set; }

        /// <summary>
        /// Returns a fixed caption from Names instead of any setting.
        /// </summary>
        public override string ToString()
        {
            return Names.TranslateSettings;
        }
    }
}
