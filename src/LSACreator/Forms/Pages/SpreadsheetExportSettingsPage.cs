/*
 * Gathers three spreadsheet export options from checkboxes. Settings stays null until Apply builds
 * it from the current checkbox states.
 */
using System.Windows.Forms;
using LSACreator.Models.Export;
using TBS.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class SpreadsheetExportSettingsPage : Page
    {
        public SpreadsheetExportSettings Settings { get; private set; }

        public SpreadsheetExportSettingsPage()
        {
            InitializeComponent();
            InitalizeOkCancelBottomMenu();
        }

        protected override bool Apply()
        {
            // A fresh object is created on every Apply, so it shows the boxes as they were when
            // the page was accepted.
            Settings = new SpreadsheetExportSettings()
            {
                IncludeCommentColumns = CB_IncludeCommentColumns.Checked,
                OpenExportedFile = CB_OpenExportedFile.Checked,
                ApplayListFilters = CB_ApplayListFilters.Checked
            };

            return base.Apply();
        }
    }
}
