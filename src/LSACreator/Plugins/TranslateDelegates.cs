/*
 * Translation callbacks: the first also carries the translated text, while the other two carry
 * only the source text, target resource and key.
 */
namespace LSACreator.Plugins
{
    public delegate void TranslatedDelegate(string toTranslate, string translated, ResourceData target, string targetKey);

    public delegate void TranslateErrorDelegate(string toTranslate, ResourceData target, string targetKey);

    public delegate void TranslateFormCacheDelegate(string toTranslate, ResourceData target, string targetKey);
}
