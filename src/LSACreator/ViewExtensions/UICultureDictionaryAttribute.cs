/*
 * A UI dictionary attribute that offers a list of cultures, bound through its Name and Value
 * members. It can also carry a neutral-name option whose display name is passed to the data
 * source.
 */
using TBS.UI;
using TBS.UI.Attributes;

namespace LSACreator.ViewExtensions
{
    public class UICultureDictionaryAttribute : UIDictionaryAttribute
    {
        /// <summary>
        /// Null when the parameterless constructor is used, and then no neutral entry name is
        /// passed to CultureHelper.
        /// </summary>
        private UICultureNeutralName? m_neutralName;

        public UICultureDictionaryAttribute()
        {
            DisplayMember = "Name";
            ValueMember = "Value";
        }

        public UICultureDictionaryAttribute(UICultureNeutralName neutralName)
            : this()
        {
            m_neutralName = neutralName;
        }

        public override object GetDataSource()
        {
            if (m_neutralName == null)
                return CultureHelper.CreateCulturesDataSource(null);
            // The enum value is turned into its UI display name, which becomes the label for the
            // neutral entry.
            return CultureHelper.CreateCulturesDataSource(UIMemberDescriptor.Create(m_neutralName.Value).DisplayName);
        }
    }
}
