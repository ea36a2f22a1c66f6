/*
 * Factory a plugin hands out, paired with a name to display for it.
 */
namespace LSACreator.Plugins
{
    public interface ITranslatorCreator
    {
        string TranslatorDisplayName { get; }

        ITranslator CreateTranslator();
    }
}
