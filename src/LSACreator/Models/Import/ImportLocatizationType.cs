/*
 * Which localizations an import takes, judged against the project; All is the default.
 */
using TBS.UI.Attributes;

namespace LSACreator.Models.Import
{
    [UIDisplay(typeof(ModelNames))]
    public enum ImportLocatizationType
    {
        All,
        NotExistingInProject,
        OnlyExistingInProject
    }
}
