/*
 * Options for a dictionary export: the source and target columns and three switches, with no
 * defaults or checks of their own.
 */
namespace LSACreator.Models.Export
{
    public class DictionaryExportSettings
    {
        public SelectedDataColumn SourceColumn { get; set; }
        public SelectedDataColumn TargetColumn { get; set; }

        public bool IgnoreEmptyValues { get; set; }
        public bool OpenExportedFile { get; set; }
        public bool ApplayListFilters { get; set; }
    }
}
