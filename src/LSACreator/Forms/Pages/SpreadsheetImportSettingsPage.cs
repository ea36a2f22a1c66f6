/*
 * Gathers three spreadsheet import options from checkboxes. Settings stays null until Apply builds
 * it from the current checkbox states.
 */
using System.Windows.Forms;
using LSACreator.Models.Export;
using TBS.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class SpreadsheetImportSettingsPage : Page
    {
        public SpreadsheetImportSettings Settings { get; private set; }

        public SpreadsheetImportSettingsPage()
        {
            InitializeComponent();
            InitalizeOkCancelBottomMenu();
        }

        protected override bool Apply()
        {
            // A fresh object is created on every Apply, so it shows the boxes as they were when
            // the page was accepted.
            Settings = new SpreadsheetImportSettings()
            {
                ApplayListFilters = CB_ApplayListFilters.Checked,
                ReplaceExistingValues = CB_ReplaceExistingValues.Checked,
                ImportEmptyValues = CB_ImportEmptyValues.Checked
            };

            return base.Apply();
        }
    }
}
