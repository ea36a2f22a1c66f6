/*
 * Lets an item report its translation cost and then translate itself, both through a shared
 * TranslateInfo.
 */
namespace LSACreator
{
    public interface ITranslatable
    {
        void CalculateTranslateCost(TranslateInfo info);

        void Translate(TranslateInfo info);
    }
}
