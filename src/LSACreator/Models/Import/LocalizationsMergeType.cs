/*
 * How imported and current localizations combine; the import settings default to the second
 * member.
 */
using TBS.UI.Attributes;

namespace LSACreator.Models.Import
{
    [UIDisplay(typeof(ModelNames))]
    public enum LocalizationsMergeType
    {
        Replace,
        MergeUsingImportAsPrimary,
        MergeUsingCurrentAsPrimary
    }
}
