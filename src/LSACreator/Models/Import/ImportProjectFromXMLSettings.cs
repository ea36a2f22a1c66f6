/*
 * Settings for importing a project from an XML file, laid out as a form whose field order follows
 * UILayout rows 0 to 5. The defaults take every localization type, clear nothing and use
 * MergeUsingImportAsPrimary, and both library switches start false.
 */
using System.Globalization;
using LSACreator.ViewExtensions;
using TBS.UI.Attributes;

namespace LSACreator.Models.Import
{
    // The defaults import everything the file holds
    [UIDisplay(typeof(ModelNames))]
    public class ImportProjectFromXMLSettings
    {
        // The invariant culture imports every culture
        [UILayout(Row = 0)]
        [UICultureDictionary(UICultureNeutralName.Any)]
        public CultureInfo ImportCulture { get; set; } = CultureInfo.InvariantCulture;

        [UILayout(Row = 1)]
        public ImportLocatizationType ImportLocalizationType { get; set; } = ImportLocatizationType.All;

        [UILayout(Row = 2)]
        public ImportLocalizationClearType ImportLocalizationClearType { get; set; } = ImportLocalizationClearType.None;

        [UILayout(Row = 3)]
        public LocalizationsMergeType LocalizationsMergeType { get; set; } = LocalizationsMergeType.MergeUsingImportAsPrimary;

        [UILayout(Row = 4)]
        public bool RemoveLibrariesNotExistingInImportingFile { get; set; }

        [UILayout(Row = 5)]
        public bool AskForMissingLibraries { get; set; }

        /// <summary>
        /// Returns a fixed caption from Names instead of any setting, so showing the object gives a
        /// title.
        /// </summary>
        public override string ToString()
        {
            return Names.ProjectImportSettings;
        }
    }
}
