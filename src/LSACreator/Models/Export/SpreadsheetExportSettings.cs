/*
 * Three switches for a spreadsheet export; each one defaults to false.
 */
namespace LSACreator.Models.Export
{
    public class SpreadsheetExportSettings
    {
        public bool IncludeCommentColumns { get; set; }
        public bool OpenExportedFile { get; set; }
        public bool ApplayListFilters { get; set; }
    }
}
