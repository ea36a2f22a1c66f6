using System.Globalization;

namespace LSACreator.Models.Export
{
    // Header ids of the culture columns in an exported spreadsheet
    public static class SpreadsheetExportFileInfo
    {
        public static string GetCultureColumnId(CultureInfo culture) => culture.Name;

        /// <summary>
        /// For example, culture "de-DE" gives the column "de-DE Comment".
        /// </summary>
        public static string GetCultureCommentColumnId(CultureInfo culture) => culture.Name + " Comment";
    }
}
