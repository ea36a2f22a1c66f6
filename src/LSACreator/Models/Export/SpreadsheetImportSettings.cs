/*
 * Three switches for a spreadsheet import; each one defaults to false.
 */
namespace LSACreator.Models.Export
{
    public class SpreadsheetImportSettings
    {
        public bool ApplayListFilters { get; set; }
        public bool ReplaceExistingValues { get; set; }
        public bool ImportEmptyValues { get; set; }
    }
}
