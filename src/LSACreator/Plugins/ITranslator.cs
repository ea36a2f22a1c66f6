/*
 * Turns one text from a source culture into a destination culture and returns the result.
 */
using System.Globalization;

namespace LSACreator.Plugins
{
    public interface ITranslator
    {
        string Translate(string text, CultureInfo sourceCulture, CultureInfo destinationCulture);
    }
}
