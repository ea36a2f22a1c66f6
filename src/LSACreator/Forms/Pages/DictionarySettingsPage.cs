/*
 * Edits the list of dictionaries used for translation. Each row's Tag holds a DictionaryInfo, and
 * the detail controls write straight into the selected row's object. The constructor copies every
 * entry from the settings, so edits touch only copies until Apply replaces the settings list with
 * the rows' objects. RefreshDetails reloads the detail controls for the selected row and
 * re-evaluates the Remove and Edit buttons; the detail handlers write back and refresh only the
 * row text. Edit opens the dictionary file itself in an editor page and saves it on OK, whether or
 * not Apply runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LSACreator.Data;
using LSACreator.Models.Settings;
using TBS.Forms;
using TBS.IO;

namespace LSACreator.Forms.Pages
{
    public partial class DictionarySettingsPage : Page
    {
        public DictionaryTranslatorSettings Settings { get; private set; }

        /// <summary>
        /// Only the first selected row counts.
        /// </summary>
        private ListViewItem SelectedItem =>
            LV_Dictionaries.SelectedItems.Count > 0
            ? LV_Dictionaries.SelectedItems[0]
            : null;
        /// <summary>
        /// Null when no row is selected or the row's Tag isn't a DictionaryInfo.
        /// </summary>
        private DictionaryInfo SelectedDictionary =>
            SelectedItem != null
            ? SelectedItem.Tag as DictionaryInfo
            : null;

        public DictionarySettingsPage(DictionaryTranslatorSettings settings)
        {
            InitializeComponent();
            InitalizeOkCancelBottomMenu();

            Title = Names.Dictionaries;
            Settings = settings;

            // Remove and Edit are enabled only while a row is selected, checked again on each
            // BottomMenu.Refresh.
            BottomMenu.Items.Add("Add", AddDictionary).DockLeft = true;
            ButtonMenuItem removeItem = BottomMenu.Items.Add(Names.Remove, RemoveDictionary);
            removeItem.DockLeft = true;
            removeItem.RefreshFunction = x => x.Enabled = SelectedDictionary != null;
            ButtonMenuItem editItem = BottomMenu.Items.Add("Edit", EditDictionary);
            editItem.DockLeft = true;
            editItem.RefreshFunction = x => x.Enabled = SelectedDictionary != null;

            CH_SourceLanguage.Text = L_Caption_SourceLanguage.Text = Names.SourceValue;
            CH_TargetLanguage.Text = L_Caption_TargetLanguage.Text = Names.TargetValue;

            CB_SourceLanguage.Format += (s, e) => e.Value = GetLanguageText((CultureInfo)e.ListItem);
            CB_TargetLanguage.Format += (s, e) => e.Value = GetLanguageText((CultureInfo)e.ListItem);
            // Both boxes hold the entries of CultureHelper.Cultures, which RefreshDetails searches
            // with IndexOf to show an entry's cultures.
            CB_SourceLanguage.Items.AddRange(CultureHelper.Cultures.ToArray());
            CB_TargetLanguage.Items.AddRange(CultureHelper.Cultures.ToArray());

            // Copies are added rather than the settings' own objects, so editing a row leaves the
            // settings alone until Apply.
            foreach (DictionaryInfo info in settings.Dicionaries)
            {
                AddDictionary(new DictionaryInfo
                {
                    SourceLanguage = info.SourceLanguage,
                    TargetLanguage = info.TargetLanguage,
                    DictionaryFilePath = info.DictionaryFilePath
                });
            }
            // No row is selected yet, so this disables and clears the details.
            RefreshDetails();
        }

        protected override bool Apply()
        {
            // Rebuilds the settings list in row order from the rows' objects, dropping removed
            // rows and taking in new ones.
            Settings.Dicionaries.Clear();
            foreach (ListViewItem item in LV_Dictionaries.Items)
                Settings.Dicionaries.Add((DictionaryInfo)item.Tag);

            return base.Apply();
        }

        /// <summary>
        /// Also used by the constructor; it adds and fills the row without selecting it.
        /// </summary>
        public void AddDictionary(DictionaryInfo info)
        {
            ListViewItem item = new ListViewItem(new[] { "", "", "" }) { Tag = info };
            LV_Dictionaries.Items.Add(item);
            RefreshItem(item);
        }

        private void AddDictionary(object sender, EventArgs e)
        {
            string filePath = null;
            if (FileManager.SelectFile(ref filePath, "*.txt|*.txt"))
            {
                // A new entry starts with the neutral culture on both sides, which the list shows
                // as Any.
                CultureInfo neutral = CultureHelper.Cultures.First(x => CultureHelper.IsNeutralLanguage(x));
                AddDictionary(new DictionaryInfo { SourceLanguage = neutral, TargetLanguage = neutral, DictionaryFilePath = filePath });
                // Clearing first makes the new, last row the only selected one.
                LV_Dictionaries.SelectedItems.Clear();
                LV_Dictionaries.Items[LV_Dictionaries.Items.Count - 1].Selected = true;
            }
        }

        private void RemoveDictionary(object sender, EventArgs e)
        {
            // Removal leaves nothing selected, so RefreshDetails clears the details and disables
            // Remove and Edit.
            LV_Dictionaries.Items.Remove(SelectedItem);
            RefreshDetails();
        }

        private void EditDictionary(object sender, EventArgs e)
        {
            DictionaryInfo info = SelectedDictionary;
            try
            {
                // A missing file opens as an empty dictionary and is created when OK is pressed.
                Dictionary<string, string> dictionary = File.Exists(info.DictionaryFilePath)
                    ? DictionaryManager.ReadDictionaryFromFile(info.DictionaryFilePath, null)
                    : new Dictionary<string, string>();

                DictionaryEditorPage page = new DictionaryEditorPage(dictionary);
                page.Title = Path.GetFileName(info.DictionaryFilePath);
                page.ShowDialog();
                // Only OK writes the file, and with a null encoding both the read and the write
                // use UTF-8.
                if (page.CloseAction == PageCloseAction.Ok)
                    DictionaryManager.WriteDictionaryToFile(info.DictionaryFilePath, page.Dictionary, null);
            }
            catch (Exception ex)
            {
                // Any read, editor or write error is shown through the navigator instead of
                // escaping the click handler.
                Navigator.HandleError(ex);
            }
        }

        private void RefreshItem(ListViewItem item)
        {
            DictionaryInfo info = (DictionaryInfo)item.Tag;
            // The columns are source, target and path.
            item.SubItems[0].Text = GetLanguageText(info.SourceLanguage);
            item.SubItems[1].Text = GetLanguageText(info.TargetLanguage);
            item.SubItems[2].Text = info.DictionaryFilePath;
        }

        private void RefreshDetails()
        {
            DictionaryInfo info = SelectedDictionary;
            TLP_Details.Enabled = info != null;
            CB_SourceLanguage.SelectedIndex = info != null ? CB_SourceLanguage.Items.IndexOf(info.SourceLanguage) : -1;
            CB_TargetLanguage.SelectedIndex = info != null ? CB_TargetLanguage.Items.IndexOf(info.TargetLanguage) : -1;
            TB_DictionaryFilePath.Text = info != null ? info.DictionaryFilePath : null;
            // Re-runs the Remove and Edit enable checks for the new selection.
            BottomMenu.Refresh();
        }

        private static string GetLanguageText(CultureInfo culture)
        {
            // Shows Names.Any for null or the invariant culture instead of the neutral display
            // name.
            return CultureHelper.IsNeutralLanguage(culture) ? Names.Any : CultureHelper.GetDisplayName(culture);
        }

        private void LV_Dictionaries_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDetails();
        }

        private void CB_SourceLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when no row is selected or the box has been cleared, for example by the
            // -1 that RefreshDetails sets.
            if (SelectedDictionary == null || CB_SourceLanguage.SelectedItem == null)
                return;

            SelectedDictionary.SourceLanguage = (CultureInfo)CB_SourceLanguage.SelectedItem;
            // Only the row text needs refreshing; the combo box already shows the new value.
            RefreshItem(SelectedItem);
        }

        private void CB_TargetLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedDictionary == null || CB_TargetLanguage.SelectedItem == null)
                return;

            SelectedDictionary.TargetLanguage = (CultureInfo)CB_TargetLanguage.SelectedItem;
            RefreshItem(SelectedItem);
        }

        private void TB_DictionaryFilePath_TextChanged(object sender, EventArgs e)
        {
            if (SelectedDictionary == null)
                return;

            // Each text change updates the entry's path at once; nothing checks that the file
            // exists until Edit opens it.
            SelectedDictionary.DictionaryFilePath = TB_DictionaryFilePath.Text;
            RefreshItem(SelectedItem);
        }

        private void B_Browse_Click(object sender, EventArgs e)
        {
            // Browsing starts from the current path; a chosen file is written into the text box.
            string filePath = TB_DictionaryFilePath.Text;
            if (FileManager.SelectFile(ref filePath, "*.txt|*.txt"))
                TB_DictionaryFilePath.Text = filePath;
        }
    }
}
