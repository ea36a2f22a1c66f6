/*
 * Collects key and value column choices and three flags for a dictionary export, and packs them
 * into DictionaryExportSettings when Apply runs. Both drop-downs hold the same column objects, so
 * a CustomName set here shows in both lists.
 */
using LSACreator.Models;
using LSACreator.Models.Export;
using System.Globalization;
using TBS.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class DictionaryExportSettingsPage : Page
    {
        public DictionaryExportSettings Settings { get; private set; }

        /// <summary>
        /// Passes a one-element array whose entry is null, so each list holds the default column
        /// plus one column built from null. The filter box is then made indeterminate and disabled,
        /// and CheckBox.Checked still reads true in that state, so Apply stores true.
        /// </summary>
        public DictionaryExportSettingsPage() : this(new CultureInfo[1], Names.SourceValue, Names.TargetValue)
        {
            CB_ApplayListFilters.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.CB_ApplayListFilters.Enabled = false;
        }

        public DictionaryExportSettingsPage(CultureInfo[] cultures, string keyColumnName = null, string neutralColumnName = null)
        {
            InitializeComponent();
            InitalizeOkCancelBottomMenu();

            SelectedDataColumn defaultColumn = new SelectedDataColumn();
            defaultColumn.CustomName = keyColumnName;
            CB_KeyColumn.Items.Add(defaultColumn);
            CB_ValueColumn.Items.Add(defaultColumn);

            foreach (var culture in cultures)
            {
                SelectedDataColumn column = new SelectedDataColumn(culture);
                // A neutral culture's column gets neutralColumnName as its display name, as the
                // default column gets keyColumnName.
                if(CultureHelper.IsNeutralLanguage(culture))
                    column.CustomName = neutralColumnName;
                CB_KeyColumn.Items.Add(column);
                CB_ValueColumn.Items.Add(column);
            }

            // With exactly two items the key is the default column; with more, it is the first
            // culture. For example, three cultures give four items, so the key is Items[1] and the
            // value below is Items[2].
            CB_KeyColumn.SelectedItem = CB_KeyColumn.Items.Count == 2 ? CB_KeyColumn.Items[0] : (CB_KeyColumn.Items.Count >= 2 ? CB_KeyColumn.Items[1] : CB_KeyColumn.Items[0]);

            if (CB_ValueColumn.Items.Count > 2)
                CB_ValueColumn.SelectedItem = CB_ValueColumn.Items[2];
            else if (CB_ValueColumn.Items.Count > 1)
                CB_ValueColumn.SelectedItem = CB_ValueColumn.Items[1];
            else
                CB_ValueColumn.SelectedItem = CB_ValueColumn.Items[0];
        }

        protected override bool Apply()
        {
            this.Settings = new DictionaryExportSettings
            {
                SourceColumn = CB_KeyColumn.SelectedItem as SelectedDataColumn,
                TargetColumn = CB_ValueColumn.SelectedItem as SelectedDataColumn,
                IgnoreEmptyValues = CB_IgnoreEmptyValues.Checked,
                OpenExportedFile = CB_OpenExportedFile.Checked,
                ApplayListFilters = CB_ApplayListFilters.Checked
            };

            return base.Apply();
        }
    }
}
