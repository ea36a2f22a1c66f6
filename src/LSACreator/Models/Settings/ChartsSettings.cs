/*
 * Holds two user choices about charts, flag charts and translation progress charts, with the row
 * each one takes in a settings form built from the UI attributes.
 */
using TBS.UI.Attributes;

namespace LSACreator.Models.Settings
{
    [UIDisplay(typeof(ModelNames))]
    public class ChartsSettings
    {
        [UILayout(Row = 0)]
        public bool ShowFlagCharts { get; set; }
        [UILayout(Row = 1)]
        public bool ShowTranslationProgressCharts { get; set; }
    }
}
