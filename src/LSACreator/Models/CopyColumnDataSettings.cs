/*
 * Holds the options for copying data from one selected list column into another, including whether
 * existing values are overwritten and whether list filters apply.
 */
namespace LSACreator.Models
{
    public class CopyColumnDataSettings
    {
        public SelectedDataColumn SourceColumn { get; set; }
        public SelectedDataColumn TargetColumn { get; set; }

        public bool OverrideExistingValues { get; set; }
        public bool ApplayListFilters { get; set; }
    }
}
