/*
 * Drives LocalizationPage inside a shown Navigator. Open makes a temporary project, optionally
 * with a library of two resources and a German value, sets it on the navigated page, shows the
 * window and selects the Strings resource in the tree. The helpers find controls and tool strip
 * items by name, call private event handlers through reflection, build file-drop arguments and
 * locate grid cells by record key and bound property. Dialogs the page opens are operated through
 * Gui.Run. Tests that change ApplicationSettings.Instance set it back before they end, since that
 * instance is shared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LSACreator.Forms.Pages;
using LSACreator.Models;
using LSACreator.Models.Settings;
using LSACreator.ViewModels;
using OfficeOpenXml;
using TBS.Forms;
using TBS.UI;
using Xunit;

namespace LSACreator.Tests
{
    public class LocalizationPageTests
    {
        private static readonly CultureInfo German = new CultureInfo("de-DE");
        /// <summary>
        /// Grid columns are bound by property name; this is the name of the German value column,
        /// used to find its cells.
        /// </summary>
        private static readonly string Value = TableRecord.GetCultureValuePropertyName(German);

        private static string CreateLibrary(string directory)
        {
            // Two resources: PageLib.Strings with two phrases, which the tree lists as Strings,
            // and PageLib.Forms.MainForm, listed as MainForm under a Forms node.
            return TestLibrary.Create(directory, "PageLib",
                ("PageLib.Strings", new Dictionary<string, string> { { "Hello", "Hello world" }, { "Bye", "Goodbye" } }),
                ("PageLib.Forms.MainForm", new Dictionary<string, string> { { "Title.Text", "Main" } }));
        }

        // A project (with the library, and German values when given) shown as ProjectManager.OpenProject shows it.
        private static LocalizationPage Open(bool withLibrary, string hello = null)
        {
            string directory = TestLibrary.TempDirectory();
            Project project = new Project(Path.Combine(directory, "project", "P.lsaproj"), true);
            if (withLibrary)
                project.AddLibrary(CreateLibrary(directory));
            if (hello != null)
                Strings(project).AddLocalization(German)["Hello"].Value = hello;
            Navigator navigator = new Navigator();
            LocalizationPage page = navigator.Navigate(new LocalizationPage());
            page.Project = project;
            navigator.Show();
            if (withLibrary)
                Select(page, Strings(project));
            return page;
        }

        private static void Close(LocalizationPage page)
        {
            // The project is saved first; tests that reopen it from ProjectLocation read what this
            // wrote.
            page.Project.Save();
            page.Navigator.Close();
            page.Navigator.Dispose();
        }

        private static LibraryResource Strings(Project project) => project.Libraries.Single().Resources.Single(x => x.Name == "PageLib.Strings.resources");

        private static ResourceData GermanOf(LocalizationPage page) => Strings(page.Project)[German];

        private static T Get<T>(Control page, string name) where T : Control => (T)page.Controls.Find(name, true).Single();

        /// <summary>
        /// Only the top-level items of each tool strip in the page are searched, not drop-down
        /// items; Single fails when a name is missing or repeated.
        /// </summary>
        private static T Item<T>(LocalizationPage page, string name) where T : ToolStripItem =>
            (T)Gui.All(page).OfType<ToolStrip>().SelectMany(x => x.Items.Cast<ToolStripItem>()).Single(x => x.Name == name);

        /// <summary>
        /// Invokes a non-public instance handler by name, as the control's event would; an
        /// exception inside comes wrapped in a TargetInvocationException.
        /// </summary>
        private static void Call(LocalizationPage page, string handler, object sender, EventArgs e) =>
            typeof(LocalizationPage).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new[] { sender, e });

        /// <summary>
        /// Drag arguments carrying the paths as a FileDrop list, with all effects allowed and
        /// Effect starting at None.
        /// </summary>
        private static DragEventArgs Drop(params string[] files) => new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

        /// <summary>
        /// Flattens the tree in pre-order: each node, then its descendants.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(Nodes(x.Nodes)));

        private static void Select(LocalizationPage page, object tag)
        {
            TreeView tree = Get<TreeView>(page, "TV_Tree");
            // Tags are compared by reference, so the very Library or LibraryResource object of the
            // project must be passed.
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => x.Tag == tag);
        }

        private static DataGridViewCell Cell(LocalizationPage page, string key, string property)
        {
            DataGridView grid = Get<DataGridView>(page, "DGV_Table");
            // The row is found by its TableRecord key and the column by its bound property,
            // whether visible or not; a key filtered out of the grid makes Single throw.
            return grid.Rows.Cast<DataGridViewRow>().Single(x => ((TableRecord)x.DataBoundItem).Key == key)
                .Cells[grid.Columns.Cast<DataGridViewColumn>().Single(x => x.DataPropertyName == property).Index];
        }

        // The message box the page shows (not a page's dialog): closed.
        private static bool CloseMessage()
        {
            Form box = Gui.TopForm;
            // While the page's own window, recognised by its TV_Tree, is still in front, the
            // message has not opened yet, so false makes Run retry. Any other Navigator in front
            // would be a page dialog and fails the assertion.
            if (box is Navigator && box.Controls.Find("TV_Tree", true).Any())
                return false;
            Assert.IsNotType<Navigator>(box);
            box.Close();
            return true;
        }

        [Fact]
        public void AddLibrary_ByDrop_ShowsItsResourcesInTheTree_AndRemoveTakesItOut()
        {
            // before any project: File > New project shows the file dialog (here cancelled)
            using (Navigator navigator = new Navigator())
                Gui.Run(() => navigator.Navigate(new LocalizationPage()).NewProject(null, EventArgs.Empty), Gui.Click("Cancel"));

            LocalizationPage page = Open(false);
            TreeView tree = Get<TreeView>(page, "TV_Tree");
            string directory = TestLibrary.TempDirectory();
            string library = CreateLibrary(directory), other = Path.Combine(directory, "readme.txt");
            File.WriteAllText(other, "not a library");

            DragEventArgs drop = Drop(library, other);
            // DragEnter offers Link for a drop holding a library, even with a text file among the
            // paths; the drop then adds the library alone.
            Call(page, "TV_Tree_DragEnter", tree, drop);
            Assert.Equal(DragDropEffects.Link, drop.Effect);
            Call(page, "TV_Tree_DragDrop", tree, drop);

            Library added = page.Project.Libraries.Single();
            // The first root node holds the libraries; its only child is the added library.
            TreeNode libraryNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Same(added, libraryNode.Tag);
            // A resource node directly under the library is named by its text, a deeper one by its
            // parent's text and its own; sorted, the test expects Forms/MainForm and Strings.
            Assert.Equal(new[] { "Forms/MainForm", "Strings" }, Nodes(libraryNode.Nodes).Where(x => x.Tag is LibraryResource).Select(x => x.Parent == libraryNode ? x.Text : x.Parent.Text + "/" + x.Text).OrderBy(x => x));

            // another library of that name is refused with a message
            string copy = Path.Combine(directory, "copy", "PageLib.dll");
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(library, copy);
            // Same file name from another folder: the page shows a message box, which CloseMessage
            // closes, and puts the library name in the navigator's state.
            Gui.Run(() => Call(page, "TV_Tree_DragDrop", tree, Drop(copy)), CloseMessage);
            Assert.Contains("PageLib", page.Navigator.State.Text);
            Assert.Same(added, page.Project.Libraries.Single());

            tree.SelectedNode = libraryNode;
            // RemoveLibrary acts on the selected tree node and takes the library out of both the
            // project and the tree.
            page.RemoveLibrary(null, EventArgs.Empty);
            Assert.Empty(page.Project.Libraries);
            Assert.Empty(tree.Nodes[0].Nodes);
            Close(page);
        }

        [Fact]
        public void Translation_EditedInGridAndEditor_UndoneRedone_SavedAndReopened()
        {
            LocalizationPage page = Open(true);
            Gui.Run(() => page.AddLanguage(null, EventArgs.Empty),
                Gui.Do(() =>
                {
                    // the dialog opens at its page's size (400 high), not at its minimum (300)
                    Assert.True(Gui.TopForm.ClientSize.Height > 400);
                    Gui.Find<ListBox>("LB_Cultures").SelectedItem = German;
                }),
                Gui.Click("OK"));
            // German must now be among the selection's cultures before cells of its column are
            // looked up.
            Assert.Contains(German, page.TreeSelection.TranslationCultures);

            // the grid: a value typed in its cell, a status chosen in its status column
            DataGridView grid = Get<DataGridView>(page, "DGV_Table");
            grid.CurrentCell = Cell(page, "Hello", Value);
            // The value is entered through the grid's editing control, so it passes through the
            // grid's own commit on EndEdit.
            grid.BeginEdit(true);
            grid.EditingControl.Text = "Hallo";
            grid.EndEdit();
            // Turning the flag column on is stored in ApplicationSettings.Instance, which is reset
            // after the page closes.
            Item<ToolStripButton>(page, "TSB_ShowFlagNameColumn").Checked = true;
            Cell(page, "Bye", TableRecord.GetCultureFlagPropertyName(German)).Value = TranslationFlag.Final;

            // the text editor (clicking it ends the grid's edit): value and comment are taken as it is left, the status from its menu
            grid.CurrentCell = Cell(page, "Bye", Value);
            grid.EndEdit();
            Get<Control>(page, "TB_TargetText").Text = "Tschüss";
            Call(page, "TB_TargetText_LostFocus", null, EventArgs.Empty);
            Get<TextBox>(page, "TB_Comment").Text = "farewell";
            Call(page, "TB_Comment_LostFocus", null, EventArgs.Empty);
            grid.CurrentCell = Cell(page, "Hello", Value);
            grid.EndEdit();
            // Moving back to Hello shows its grid-typed value in the text editor.
            Assert.Equal("Hallo", Get<Control>(page, "TB_TargetText").Text);
            // The handler reads the flag from the sender's Tag and sets it on the current record,
            // Hello.
            Call(page, "PB_Flag_MenuItem_Click", new ToolStripMenuItem { Tag = TranslationFlag.ToReview }, EventArgs.Empty);

            ResourceData german = GermanOf(page);
            Assert.Equal(TranslationFlag.ToReview, german["Hello"].Flag);
            Assert.True(Item<ToolStripButton>(page, "TSB_Undo").Enabled);
            Item<ToolStripButton>(page, "TSB_Undo").PerformClick();
            // One undo takes back only the last change: the flag returns to None while Hallo
            // stays.
            Assert.Equal(new object[] { TranslationFlag.None, "Hallo" }, new object[] { german["Hello"].Flag, german["Hello"].Value });
            Assert.True(Item<ToolStripButton>(page, "TSB_Redo").Enabled);
            Item<ToolStripButton>(page, "TSB_Redo").PerformClick();
            Assert.Equal(TranslationFlag.ToReview, german["Hello"].Flag);

            Assert.True(Item<ToolStripButton>(page, "TSB_Save").Enabled);
            Item<ToolStripButton>(page, "TSB_Save").PerformClick();
            Assert.False(page.Project.NeedSave);
            // Saving writes the German data and its metadata into a source folder under the
            // project directory.
            Assert.StartsWith(Path.Combine(page.Project.ProjectDirectory, "source"), german.RexFileLocation);
            Assert.True(File.Exists(german.RexFileLocation) && File.Exists(german.RexMetadataFileLocation));

            // a project opened in the page: the grid shows its records, not the previous project's
            page.Project = new Project(page.Project.ProjectLocation);
            // Every row's resource must belong to the newly opened project, so no record of the
            // old project instance survives the switch.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), x => Assert.Contains(((TableRecord)x.DataBoundItem).LibraryResource, page.Project.Libraries.Single().Resources));
            Close(page);
            ApplicationSettings.Instance.ListView.ShowFlagNameColumn = false;

            // Read from disk in a third project instance: both values, both flags and the Bye
            // comment came through save and reload.
            ResourceData reopened = Strings(new Project(page.Project.ProjectLocation))[German];
            Assert.Equal(new object[] { "Hallo", "Tschüss", TranslationFlag.ToReview, TranslationFlag.Final, "farewell" },
                new object[] { reopened["Hello"].Value, reopened["Bye"].Value, reopened["Hello"].Flag, reopened["Bye"].Flag, reopened["Bye"].Comment });
        }

        [Fact]
        public void Filters_ColumnSettings_Zoom_Charts_CopyColumn_AndFlagsOfAllRecords()
        {
            ListViewSettings settings = ApplicationSettings.Instance.ListView;
            ChartsSettings charts = ApplicationSettings.Instance.ChartsSettings;
            // All three settings start off, so the button clicks below turn them on from a known
            // state.
            settings.FiltersOn = charts.ShowFlagCharts = charts.ShowTranslationProgressCharts = false;
            LocalizationPage page = Open(true, "Hallo");
            ResourceData german = GermanOf(page);
            DataGridView grid = Get<DataGridView>(page, "DGV_Table");
            try
            {
                // the search box of the tool strip (it had no width under Mono)
                Item<ToolStripButton>(page, "TSB_FilterOnOff").PerformClick();
                ToolStripTextBox filter = Item<ToolStripTextBox>(page, "TSTB_Filter");
                Assert.True(settings.FiltersOn && filter.Visible && filter.Width > 50);
                // BYE finds Bye: the filter matches the key regardless of case, and the grid and
                // the count label show the one row.
                filter.Text = "BYE";
                Assert.Equal(new[] { "Bye" }, page.TableRecordsWithFilters.Select(x => x.Key));
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("1", Get<Label>(page, "L_FilteredRowsCount").Text);

                // Change flag of all records: the listed ones from the tool strip, every one from the tree's context menu
                Func<TranslationFlag, Func<ToolStripItem, bool>> named = flag => x => x.Text == UIMemberDescriptor.Create(flag).DisplayName;
                // The tool strip's command changes the filtered records only, so Hello keeps None
                // while Bye becomes Final.
                Item<ToolStripSplitButton>(page, "TSSB_ChangeFlagToAllRecords").DropDownItems.Cast<ToolStripItem>().Single(named(TranslationFlag.Final)).PerformClick();
                Assert.Equal(new[] { TranslationFlag.None, TranslationFlag.Final }, new[] { german["Hello"].Flag, german["Bye"].Flag });
                // The tree's context menu changes every record of the resource, filtered or not.
                Get<TreeView>(page, "TV_Tree").ContextMenuStrip.Items.Cast<ToolStripItem>().Single(named(TranslationFlag.ToReview)).PerformClick();
                Assert.Equal(new[] { TranslationFlag.ToReview, TranslationFlag.ToReview }, new[] { german["Hello"].Flag, german["Bye"].Flag });
                filter.Text = "";
                Assert.Equal(2, grid.RowCount);

                // the column settings window: a filter on the names, the German column hidden
                Gui.Run(() => Item<ToolStripButton>(page, "TSB_ColumnSettings").PerformClick(),
                    Gui.Do(() =>
                    {
                        // The window edits a ListSettingsViewModel shown in its property grid; the
                        // first column gets a StartsWith filter on Hel.
                        ListSettingsViewModel model = (ListSettingsViewModel)Gui.All(Gui.TopForm).OfType<PropertyGrid>().Single().SelectedObject;
                        model.Columns[0].Filters.Add(new ListColumnFilter { FilterType = ListColumnFilterType.StartsWith, FilterValue = "Hel" });
                        model.Columns.Single(x => x.Name == CultureHelper.GetDisplayName(German)).ColumnVisible = false;
                    }),
                    Gui.Click("OK"));
                Assert.Equal(new[] { "Hello" }, page.TableRecordsWithFilters.Select(x => x.Key));
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(x => x.DataPropertyName == Value).Visible);
                // The settings the window wrote are set back directly, then filters are switched
                // off again, showing both rows.
                settings.KeyColumn.Filters.Clear();
                settings.CultureColumns[German].Hidden = false;
                Item<ToolStripButton>(page, "TSB_FilterOnOff").PerformClick();
                Assert.Equal(2, grid.RowCount);

                float size = Get<TextBox>(page, "TB_SourceText").Font.Size;
                Item<ToolStripButton>(page, "TSB_ZoomIn").PerformClick();
                // Zoom in raises the grid and target editor fonts by one point from the source
                // editor's size; zoom out restores it.
                Assert.Equal(new[] { size + 1, size + 1 }, new[] { grid.Font.Size, Get<Control>(page, "TB_TargetText").Font.Size });
                Item<ToolStripButton>(page, "TSB_ZoomOut").PerformClick();
                Assert.Equal(size, grid.Font.Size);

                // under Mono the page runs without charts (its DataVisualization has no Chart)
                Item<ToolStripButton>(page, "TSB_ShowFlagCharts").PerformClick();
                Assert.True(charts.ShowFlagCharts);
                // Where charts are unsupported, the footer stays hidden even with the setting on.
                Assert.Equal(StyleHelper.ChartsSupported, Get<Panel>(page, "P_MainFooter").Visible);

                // Copy to: the neutral column into the empty German values
                Gui.Run(() => page.CopyToLanguage(null, EventArgs.Empty),
                    Gui.Do(() =>
                    {
                        ComboBox source = Gui.Find<ComboBox>("CB_SourceColumn"), target = Gui.Find<ComboBox>("CB_TargerColumn");
                        source.SelectedItem = source.Items.Cast<SelectedDataColumn>().Single(x => x.IsNeutralColumn);
                        target.SelectedItem = target.Items.Cast<SelectedDataColumn>().Single(x => Equals(x.CultureColumn, German));
                    }),
                    Gui.Click("OK"));
                // The copy finishes on the UI thread later, so messages are pumped until Bye has a
                // value.
                Gui.WaitFor(() => german["Bye"].Value != null);
                // Traced: Hello already held Hallo and keeps it, while Bye had none and receives
                // the neutral Goodbye.
                Assert.Equal(new[] { "Hallo", "Goodbye" }, new[] { german["Hello"].Value, german["Bye"].Value });
            }
            finally
            {
                settings.KeyColumn.Filters.Clear();
                // Every setting touched here is switched back and saved, even after a failure,
                // before the page closes.
                settings.CultureColumns[German].Hidden = settings.FiltersOn = charts.ShowFlagCharts = false;
                ApplicationSettings.Save();
                Close(page);
            }
        }

        [Fact]
        public void LicenceLockedJobs_RefuseInTheFreeVersion_TheirSpreadsheetWorkReadsBack()
        {
            // Requires that no licence is registered, which LicenceTests restores by removing its
            // copied file.
            Assert.True(ApplicationInfo.IsFreewareVersion);
            LocalizationPage page = Open(true, "Hallo");
            foreach (string button in new[] { "TSB_ExportListToTxtDictionary", "TSB_ExportListToExcel", "TSB_ImportListFromExcel" })
            {
                // the message comes instead of the export's or import's settings page
                page.Navigator.State = null;
                Gui.Run(() => Item<ToolStripButton>(page, button).PerformClick(), CloseMessage);
                Assert.Equal(Names.FreeLicenseOperationLock, page.Navigator.State.Text);
            }

            Gui.Run(() => page.ProjectProperties(null, EventArgs.Empty),
                Gui.Do(() =>
                {
                    Assert.False(Gui.Find<Control>("P_LibraryPostBuildScript").Enabled);
                    Gui.Find<TextBox>("TB_LibraryPostBuildScript").Text = "echo built";
                }),
                Gui.Click("OK"));
            // Text typed into the disabled panel's box is not kept: the project's script stays
            // null after OK.
            Assert.Null(page.Project.LibraryPostBuildScript);

            Select(page, page.Project.Libraries.Single());
            // The assembly properties open read-only with OK disabled, so only Cancel closes them.
            Gui.Run(() => page.AssemblyProperties(null, EventArgs.Empty),
                Gui.Do(() => Assert.True(Gui.Find<TextBox>("TB_Title").ReadOnly && !Gui.All(Gui.TopForm).OfType<Button>().Single(x => x.Text == "OK").Enabled)),
                Gui.Click("Cancel"));

            // behind the check: the export writes the list's columns, the import fills empty values (or replaces them when asked)
            Select(page, Strings(page.Project));
            // A private method builds the spreadsheet columns; the export takes it with false,
            // true and the import with true, false.
            MethodInfo columns = typeof(LocalizationPage).GetMethod("CreateSpreedshetColumns", BindingFlags.Instance | BindingFlags.NonPublic);
            // Keys in the sheet are prefixed with the library and resource names.
            string file = Path.Combine(page.Project.ProjectDirectory, "list.xlsx"), key = "PageLib/PageLib.Strings.resources/";
            SpreadsheetHelper.CreateFile(file, (IList<SpreadsheetColumn>)columns.Invoke(page, new object[] { false, true }), page.TableRecordsWithFilters);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.First();
                Assert.Equal(new[] { "Key", "Neutral", "de-DE" }, Enumerable.Range(1, 3).Select(x => sheet.Cells[1, x].Text));
                // Rows 2 and 3 are mapped by key text, so their order in the sheet does not
                // matter.
                Dictionary<string, int> rows = Enumerable.Range(2, 2).ToDictionary(x => sheet.Cells[x, 1].Text, x => x);
                Assert.Equal("Hallo", sheet.Cells[rows[key + "Hello"], 3].Text);
                // Hello already has Hallo in the project, while Bye has no German value yet.
                sheet.Cells[rows[key + "Hello"], 3].Value = "Servus";
                sheet.Cells[rows[key + "Bye"], 3].Value = "Tschüss";
                package.Save();
            }
            IList<SpreadsheetColumn> all = (IList<SpreadsheetColumn>)columns.Invoke(page, new object[] { true, false });
            // With replacing off, only the empty value is filled: Bye becomes Tschüss and Hallo
            // stays.
            SpreadsheetHelper.ReadFile(file, all, all.First(x => x.HeaderId == "Key"), page.TableRecordsWithFilters, false, false);
            Assert.Equal(new[] { "Hallo", "Tschüss" }, new[] { GermanOf(page)["Hello"].Value, GermanOf(page)["Bye"].Value });
            // With the flag on, the existing Hallo is replaced by Servus.
            SpreadsheetHelper.ReadFile(file, all, all.First(x => x.HeaderId == "Key"), page.TableRecordsWithFilters, true, false);
            Assert.Equal("Servus", GermanOf(page)["Hello"].Value);
            Close(page);
        }
    }
}
