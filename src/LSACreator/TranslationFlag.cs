using TBS.UI.Attributes;

namespace LSACreator
{
    [UIDisplay(typeof(ModelNames))]
    public enum TranslationFlag
    {
        None,
        Final,
        ToReview,
        Warning,
        Error,
        AutoTranslated,
        // A record with no translation yet
        New
    }
}
