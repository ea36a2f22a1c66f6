/*
 * Collects a source column, a target column and two flags for a column copy, and builds a
 * CopyColumnDataSettings from them when Apply runs. Settings stays null until then.
 */
using LSACreator.Models;
using System.Globalization;
using TBS.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class CopyColumnDataSettingsPage : Page
    {
        public CopyColumnDataSettings Settings { get; private set; }

        public CopyColumnDataSettingsPage(CultureInfo[] sourceCultures)
        {
            InitializeComponent();
            InitalizeOkCancelBottomMenu();

            SelectedDataColumn defaultColumn = new SelectedDataColumn();
            CB_SourceColumn.Items.Add(defaultColumn);

            foreach (var culture in sourceCultures)
            {
                SelectedDataColumn sourceColumn = new SelectedDataColumn(culture);
                CB_SourceColumn.Items.Add(sourceColumn);
            }

            // Target choices come from CultureHelper.Cultures, not from sourceCultures, and
            // cultures that IsNeutralLanguage reports as neutral are left out.
            foreach (var culture in CultureHelper.Cultures)
            {
                SelectedDataColumn targetColumn = new SelectedDataColumn(culture);
                if(!CultureHelper.IsNeutralLanguage(culture))
                    CB_TargerColumn.Items.Add(targetColumn);
            }

            // Prefers the first culture column. With two source cultures the list holds three
            // items and Items[1] is picked; with none, only the no-culture column at index 0
            // exists.
            CB_SourceColumn.SelectedItem = CB_SourceColumn.Items.Count > 1 ? CB_SourceColumn.Items[1] : CB_SourceColumn.Items[0];
            CB_TargerColumn.SelectedItem = CB_TargerColumn.Items[0];
        }

        protected override bool Apply()
        {
            this.Settings = new CopyColumnDataSettings
            {
                SourceColumn = CB_SourceColumn.SelectedItem as SelectedDataColumn,
                TargetColumn = CB_TargerColumn.SelectedItem as SelectedDataColumn,
                OverrideExistingValues = CB_OverrideExistingValues.Checked,
                ApplayListFilters = CB_ApplayListFilters.Checked
            };

            return base.Apply();
        }
    }
}
