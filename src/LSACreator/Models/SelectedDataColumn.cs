/*
 * Describes one column the user picked from the translation list: either the key column or a
 * column for one culture, with an optional custom caption. The parameterless constructor makes the
 * key column and the culture constructor makes a culture column. Because the culture setter is
 * private, a column's kind is fixed when it is built.
 */
using System.Globalization;

namespace LSACreator.Models
{
    public class SelectedDataColumn
    {
        public string CustomName { get; set; }

        public bool IsKeyColumn { get; private set; } = false;
        /// <summary>
        /// A neutral column is a culture column whose culture CultureHelper reports as a neutral
        /// language.
        /// </summary>
        public bool IsNeutralColumn => IsCultureColumn && CultureHelper.IsNeutralLanguage(CultureColumn);
        public bool IsCultureColumn => !IsKeyColumn;

        public CultureInfo CultureColumn { get; private set; }

        public SelectedDataColumn()
        {
            IsKeyColumn = true;
        }

        public SelectedDataColumn(CultureInfo culture)
        {
            CultureColumn = culture;
        }

        public override string ToString()
        {
            // The caption is chosen in order: a non-empty custom name, then the key or neutral
            // label, then the culture's display name. Only the last one is not styled as a special
            // name.
            if (CustomName != "" && CustomName != null)
                return StyleHelper.FormatAsSpecialName(CustomName);
            if (IsKeyColumn)
                return StyleHelper.FormatAsSpecialName(Names.Name);
            if (IsNeutralColumn)
                return StyleHelper.FormatAsSpecialName(Names.Neutral);
            return CultureHelper.GetDisplayName(CultureColumn);
        }
    }
}
