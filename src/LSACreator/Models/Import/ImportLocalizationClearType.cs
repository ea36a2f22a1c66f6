/*
 * Which existing localizations an import clears; None is the zero value and the default in the
 * import settings.
 */
using TBS.UI.Attributes;

namespace LSACreator.Models.Import
{
    [UIDisplay(typeof(ModelNames))]
    public enum ImportLocalizationClearType
    {
        None,
        All,
        OnlyNotExistigInImportingFile
    }
}
