/*
 * Shows a localization project as a tree on the left and, for the resources picked in that tree, a
 * grid of every neutral key with value, flag and comment columns for each translation culture. A
 * tree refresh or selection builds a TreeSelection, and assigning it expands the selected
 * resources into TableRecord rows. RecreateDGV then builds the columns and ApplayDGVFilter binds
 * the filtered rows, after which it refreshes the charts, the side editor and the menus. Edits
 * made in the grid, the side editor or the bulk tools end in RefreshOnDataChange. Column
 * visibility, filters, chart and editor switches live in the shared ApplicationSettings instance,
 * which the toolbar handlers change and save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TBS.UI;
using TBS.UI.Desktop;
using System.Collections.Generic;
using TBS;
using TBS.Collections.ObjectModel;
using TBS.Data.History;
using TBS.Controls;
using TBS.Forms;
using TBS.User;
using TBS.IO;
using TBS.Threading;
using LSACreator.Models;
using LSACreator.Models.Import;
using LSACreator.Models.Export;
using LSACreator.Models.Settings;
using LSACreator.Translators;
using LSACreator.Data;
using LSACreator.Forms.Controllers;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using LSACreator.Plugins;
using System.ComponentModel.Design;
using System.Reflection;
using System.IO;
using TBS.Diagnostics;
using LSACreator.ViewModels;

namespace LSACreator.Forms.Pages
{
	/// <summary>
	/// Hosts the whole editing workflow for one Project at a time; the current Project,
	/// TreeSelection and the two record lists together decide what every menu, grid column, chart
	/// and editor field shows.
	/// </summary>
	public class LocalizationPage : Page
	{
		/// <summary>
		/// Read from the application-wide settings on each access, so this page and the toolbar
		/// handlers that save settings see one object.
		/// </summary>
		public ListViewSettings ListViewSettings { get { return ApplicationSettings.Instance.ListView; } }

		#region TreeSelection

		/// <summary>
		/// Starts as an empty selection rather than null, because the TreeSelection setter calls
		/// Equals on the current value before replacing it.
		/// </summary>
		private TreeSelection _treeSelection = new TreeSelection();

		/// <summary>
		/// The unfiltered record list, rebuilt whenever the tree selection changes; the filtered
		/// list is derived from it.
		/// </summary>
		private SortableBindingList<TableRecord> _tableRecords = new SortableBindingList<TableRecord>();

		#endregion

		#region Maine properties

		/// <summary>
		/// Setting a different project moves the library add/remove subscriptions to the new
		/// instance, enables the tree and grid, and rebuilds the tree; assigning the same instance
		/// does nothing.
		/// </summary>
		public Project Project
		{
			get { return _project; }
			set
			{
				if (_project != value)
				{
					if (_project != null)
					{
						// Detaching from the old project stops its events from rebuilding this
						// page's tree, and drops the reference the old project's event lists hold
						// to this page.
						_project.LibraryAdded -= Poject_TreeChanged;
						_project.LibraryRemoved -= Poject_TreeChanged;
					}
					_project = value;
					_project.LibraryAdded += Poject_TreeChanged;
					_project.LibraryRemoved += Poject_TreeChanged;
					// The tree and grid are only usable while a project is loaded.
					TV_Tree.Enabled = (_project != null);
					DGV_Table.Enabled = (_project != null);
					// RefreshTree ends by assigning TreeSelection, so the grid, preview and menus
					// are rebuilt through the setter as well.
					RefreshTree();
				}
			}
		}

		/// <summary>
		/// A different selection builds one TableRecord per neutral key of each selected resource;
		/// two resources with 3 and 5 neutral keys give 8 rows. An equal selection leaves the grid
		/// alone and only refreshes the menus.
		/// </summary>
		public TreeSelection TreeSelection
		{
			get { return _treeSelection; }
			set
			{
				if (!_treeSelection.Equals(value))
				{
					_treeSelection = value;
					SortableBindingList<TableRecord> tableRecords = new SortableBindingList<TableRecord>();
					foreach (LibraryResource res in _treeSelection.SelectedResources)
						foreach (KeyValuePair<string, string> pair in res.Neutral)
							tableRecords.Add(new TableRecord(res, pair.Key));
					// Both lists point at the same instance until ApplayDGVFilter, reached through
					// RecreateDGV, replaces the filtered one.
					_tableRecords = tableRecords;
					TableRecordsWithFilters = tableRecords;
					// Columns depend on the cultures of the new selection, so they are rebuilt
					// before the rows are bound.
					RecreateDGV();
					// Any dialog preview belongs to the previous selection and is cleared.
					RefreshControlPreview();
				}
				else RefreshMenus();
			}
		}

		#endregion

		#region Settings

		private Project _project;

		#endregion

		#region TableRecordStore

		/// <summary>
		/// All rows for the current selection, ignoring filters; bulk actions use it when the user
		/// does not ask to apply list filters.
		/// </summary>
		public SortableBindingList<TableRecord> TableRecords { get { return _tableRecords; } }

		/// <summary>
		/// The rows currently bound to the grid after column and text filters; charts count over
		/// this list and the spreadsheet import matches against it.
		/// </summary>
		public SortableBindingList<TableRecord> TableRecordsWithFilters { get; private set; }

		#endregion

		#region TableRecord Selection

		/// <summary>
		/// The record behind the row of the current cell, or null when the grid has no current
		/// cell.
		/// </summary>
		public TableRecord SelectedTableRecord
		{
			get
			{
				if (DGV_Table.CurrentCell == null)
					return null;
				return (TableRecord)DGV_Table.CurrentCell.OwningRow.DataBoundItem;
			}
		}

		public string SelectedTableRecordKey
		{
			get
			{
				if (SelectedTableRecord == null)
					return null;
				return SelectedTableRecord.Key;
			}
		}

		/// <summary>
		/// The source culture last picked from the source caption menu; it is kept across row and
		/// column changes until another is picked.
		/// </summary>
		private CultureInfo _selectedTableSourceCulture;

		/// <summary>
		/// Returns the culture of the record's resource data for the picked source culture only
		/// when it differs from the culture of the current column; otherwise null, which the grid
		/// columns here use for the neutral text. Picking German and then moving onto the German
		/// column thus falls back to null.
		/// </summary>
		public CultureInfo SelectedTableSourceCulture
		{
			get
			{
				TableRecord tableRecord = SelectedTableRecord;
				if (tableRecord == null)
					return null;

				ResourceData neutralRes = tableRecord.GetResourceData(_selectedTableSourceCulture);
				if (neutralRes != null && !CultureHelper.Equals(neutralRes.Culture, SelectedTableCulture))
					return neutralRes.Culture;
				return null;
			}
			set
			{
				_selectedTableSourceCulture = value;
			}
		}

		/// <summary>
		/// Text of the current record in the source culture worked out by
		/// SelectedTableSourceCulture.
		/// </summary>
		public string SelectedTableSourceValue
		{
			get
			{
				TableRecord tableRecord = SelectedTableRecord;
				if (tableRecord == null)
					return null;

				return tableRecord[SelectedTableSourceCulture];
			}
		}

		/// <summary>
		/// True only for columns whose Tag holds a culture: the translation value, flag, comment
		/// and icon columns. Key and Neutral have no Tag and the neutral comment columns are tagged
		/// null, so they return false.
		/// </summary>
		public bool IsSelectedTableValue
		{
			get { return (DGV_Table.CurrentCell != null) && DGV_Table.CurrentCell.OwningColumn.Tag is CultureInfo; }
		}

		/// <summary>
		/// Culture of the current column, or null outside the translation columns.
		/// </summary>
		public CultureInfo SelectedTableCulture
		{
			get { return IsSelectedTableValue ? DGV_Table.CurrentCell.OwningColumn.Tag as CultureInfo : null; }
		}

		/// <summary>
		/// The per-culture entry of the current record for the current column, looked up with
		/// false; RefreshRowInfoPanel treats a null result as empty text with the New flag.
		/// </summary>
		public TableRecordCulture SelectedTableRecordCulture
		{
			get { return (IsSelectedTableValue == true) ? SelectedTableRecord.GetTableRecordCulture(SelectedTableCulture, false) : null; }
		}

		public bool NeedSave { get; private set; }

		#endregion

		#region ctor

		/// <summary>
		/// Builds the static menus once; items that take a refresh delegate get their Visible or
		/// Enabled state recomputed by those delegates whenever RefreshMenus runs.
		/// </summary>
		public LocalizationPage()
		{
			InitializeComponent();

			#region menu

			// File menu: project lifecycle, XML source import/export and project properties.
			NavigatorMenuItem menu_file = Menu.Items.Add(Names.Menu_File);
			menu_file.Items.Add(Names.Menu_NewProject, new EventHandler(NewProject), Properties.Resources.document_empty_16x16);
			menu_file.Items.Add(Names.Menu_OpenProject, new EventHandler(OpenProject), Properties.Resources.folder_vertical_open_16_16);
			// Save is enabled only while a project is loaded and reports unsaved changes,
			// evaluated on each menu refresh.
			menu_file.Items.Add(Names.Menu_SaveProject, new EventHandler(SaveProject), (x) => { x.Enabled = (Project != null && Project.NeedSave); }, Properties.Resources.bullet_disk_16x16);
			menu_file.Items.AddSeparator();
			menu_file.Items.Add(Names.Menu_ExportProjectToXML, new EventHandler(ExportProjectToXML), RefreshMenuProject, Properties.Resources.export_16x16);
			menu_file.Items.Add(Names.Menu_ImportProjectFromXML, new EventHandler(ImportProjectFromXML), RefreshMenuProject, Properties.Resources.import_16x16);
			menu_file.Items.Add(Names.Menu_ProjectProperties, new EventHandler(ProjectProperties), RefreshMenuProject, Properties.Resources.tools_16x16);

			// The Assembly menu is hidden until a project is loaded; Remove and Properties need a
			// library node selected.
			NavigatorMenuItem menu_Assembly = Menu.Items.Add(Names.Menu_Assembly, RefreshMenuProject);
			menu_Assembly.Items.Add(Names.Menu_AddAssembly, new EventHandler(AddLibrary), RefreshMenuProject, Properties.Resources.dll_add_16x16);
			menu_Assembly.Items.Add(Names.Menu_RemoveAssembly, new EventHandler(RemoveLibrary), RefreshMenuAssembly, Properties.Resources.dll_remove_16x16);
			menu_Assembly.Items.Add(Names.Properties, new EventHandler(AssemblyProperties), RefreshMenuAssembly, Properties.Resources.tools_16x16);
			// Load exceptions appear only for a selected library that recorded at least one
			// exception.
			menu_Assembly.Items.Add(Names.LoadExceptions, new EventHandler(AssemblyLoadExceptions), RefreshMenuAssemblyLoadExceptions);

			// The Language menu shows only when resources are selected; its items are also merged
			// into the tree context menu below.
			NavigatorMenuItem menu_locale = Menu.Items.Add(Names.Menu_Language, RefreshMenuResource);
			menu_locale.Items.Add(Names.Menu_AddLanguage, new EventHandler(AddLanguage), Properties.Resources.flag_greay_add_16x16);
			menu_locale.Items.Add(Names.Menu_CopyToLanguage, new EventHandler(CopyToLanguage), Properties.Resources.flag_greay_copy_16x16);
			menu_locale.Items.Add(Names.Menu_RemoveLanguage, new EventHandler(RemoveLanguage), Properties.Resources.flag_greay_remove_16x16);

			NavigatorMenuItem menu_build = Menu.Items.Add(Names.Menu_Build, RefreshMenuProject);
			menu_build.Items.Add(Names.Menu_Build, new EventHandler(Build), RefreshMenuProject, Properties.Resources.build_translation_16x16);
			menu_build.Items.Add(Names.Menu_ExportToLibrariesLocation, new EventHandler(ExportToLibrariesLocation), RefreshMenuProject, Properties.Resources.export_translation_16x16);

			NavigatorMenuItem menu_tools = Menu.Items.Add(Names.Menu_Tools);
			// Dictionary settings are saved only when the dialog closes with OK, so Cancel leaves
			// the stored settings untouched.
			menu_tools.Items.Add(Names.Dictionaries, new EventHandler((s, e) =>
			{
				DictionarySettingsPage page = new DictionarySettingsPage(ApplicationSettings.Instance.DictionaryTranslator);
				page.ShowDialog();
				if (page.CloseAction == PageCloseAction.Ok)
					ApplicationSettings.Save();
			}), Properties.Resources.tools_16x16);

			// Created here only to supply the menu caption for its settings entry.
			GoogleTranslatorCreator googleTranslatorCreator = new GoogleTranslatorCreator();
			menu_tools.Items.Add(googleTranslatorCreator.TranslatorDisplayName, new EventHandler((s, e) =>
			{
				GoogleTranslateSettingsPage page = new GoogleTranslateSettingsPage(ApplicationSettings.Instance.GoogleTranslator);
				page.ShowDialog();
				if (page.CloseAction == PageCloseAction.Ok)
					ApplicationSettings.Save();
			}), Properties.Resources.tools_16x16);

			// Each plugin entry is added inside its own try so one plugin throwing while its
			// caption is read is logged as a PluginException and the rest still appear.
			if (PluginManager.Plugins.Count() > 0)
			{
				menu_tools.Items.AddSeparator();
				foreach (Plugin plugin in PluginManager.Plugins)
				{
					if (plugin.SupportSettings)
					{
						try
						{
							// The foreach variable is fresh per iteration in C# 5 and later, so
							// each item opens the settings of its own plugin.
							menu_tools.Items.Add(plugin.DisplayName, new EventHandler((s, e) => { PluginSettings(plugin); }));
						}
						catch (Exception ex)
						{
							Logger.Log(new PluginException(plugin, ex));
						}
					}
				}
			}

			Menu.Items.Add(Names.Menu_Help).Items.Add(Names.Menu_About, new EventHandler(AboutProgram), Properties.Resources.information_16x16);

			#endregion

			#region contex menu
			// Tree context menu, built from the flag submenu, the language items and the directory
			// menu.
			NavigatorMenu contexMenu = new NavigatorMenu();

			NavigatorMenuItem countext_ChangeFlag = contexMenu.Items.Add(Names.Menu_ChangeFlag, Properties.Resources.flag_silver_16x16);
			// One entry per TranslationFlag in two places: the context submenu passes false (every
			// record, every translation culture) and the toolbar split button passes true
			// (filtered records, visible culture columns only).
			foreach (TranslationFlag item in Enum.GetValues(typeof(TranslationFlag)))
			{
				string name = UIMemberDescriptor.Create(item).DisplayName;
				Image img = StyleHelper.GetFlagImage(item);
				Color c = StyleHelper.GetFlagColor(item);
				countext_ChangeFlag.Items.Add(name, new EventHandler((s, e) => { ChangeRecordsFlags(false, item); }), img).ForeColor = c;
				TSSB_ChangeFlagToAllRecords.DropDownItems.Add(name, img, new EventHandler((s, e) => { ChangeRecordsFlags(true, item); })).ForeColor = c;
			}

			// Plugin translators go into the toolbar split button; a translator that throws while
			// being added is logged and skipped.
			foreach (Plugin plugin in PluginManager.Plugins)
			{
				IEnumerable<ITranslatorCreator> translators = plugin.GetTranslatorsCreators();
				if (translators != null)
					foreach (ITranslatorCreator translator in translators)
					{
						try
						{
							TSSB_TranslateListUsingPluginTranslators.DropDownItems.Add(translator.TranslatorDisplayName, null, new EventHandler((s, e) => { Translate(translator); }));
						}
						catch(Exception ex)
						{
							Logger.Log(new PluginException(plugin, ex));
						}
					}
			}
			// With no plugin translators the split button is hidden instead of showing an empty
			// drop-down.
			TSSB_TranslateListUsingPluginTranslators.Visible = (TSSB_TranslateListUsingPluginTranslators.DropDownItems.Count > 0);

			// Directory Menu
			m_directoryMenu = new NavigatorMenu();
			// Enabled only for nodes that have a folder to open, as decided by
			// RefreshOpenDirectory.
			m_directoryMenu.Items.Add(Names.Menu_OpenFolderInFileExplorer, new EventHandler(OpenFolderInFileExplorer), RefreshOpenDirectory, Properties.Resources.folder_vertical_open_16_16);

			// When the merged strip ends in a separator it is dropped, so the menu does not close
			// on an empty divider.
			ContextMenuStrip cms = MenuCreator.CreateContextMenuStrip(new NavigatorMenu(countext_ChangeFlag.Items, menu_locale.Items, m_directoryMenu.Items));
			if (cms.Items[cms.Items.Count - 1] is ToolStripSeparator)
				cms.Items.RemoveAt(cms.Items.Count - 1);
			TV_Tree.ContextMenuStrip = cms;
			// No context menu opens unless at least one resource is selected, because its flag and
			// language actions work on selected resources.
			TV_Tree.ContextMenuStrip.Opening += (s, e) => { e.Cancel = (TreeSelection.SelectedResources.Length == 0); };

			// select tree node on mouse click
			TV_Tree.NodeMouseClick += (object sender, TreeNodeMouseClickEventArgs args) =>
			{
				// Right-clicking selects the node first, so AfterSelect updates TreeSelection
				// before the context menu acts on it.
				TV_Tree.SelectedNode = args.Node;
			};
			#endregion

			#region table

			// Columns come only from RecreateDGV, not from TableRecord properties.
			DGV_Table.AutoGenerateColumns = false;
			DGV_Table.Visible = true;
			DGV_Table.VirtualMode = true;
			// Cell styling such as flag colours is delegated to the shared StyleHelper handler.
			DGV_Table.CellFormatting += StyleHelper.DGV_CellFormatting;
			#endregion

			#region Filter

			// Every keystroke in the filter box re-runs ApplayDGVFilter.
			TSTB_Filter.TextChanged += TSTB_Filter_TextChanged;
			// Keeps the filter box at least 120 pixels wide when the toolbar is crowded.
			TSTB_Filter.TextBox.MinimumSize = new Size(120, 0);
			#endregion

		}

		#endregion

		#region Base EventHandlers

		/// <summary>
		/// Copies the saved settings into the toolbar check states. The CheckedChanged handlers
		/// compare against the settings first, so this sync does not save settings again or
		/// re-filter more than needed.
		/// </summary>
		protected override void OnPageLoad()
		{
			base.OnPageLoad();

			TSB_FilterOnOff.Checked = ApplicationSettings.Instance.ListView.FiltersOn;
			TSB_ShowFlagIconColumn.Checked = ApplicationSettings.Instance.ListView.ShowFlagIconColumn;
			TSB_ShowFlagNameColumn.Checked = ApplicationSettings.Instance.ListView.ShowFlagNameColumn;
			TSB_ShowNeutralCommentIconColumn.Checked = ApplicationSettings.Instance.ListView.ShowNeutralCommentIconColumn;
			TSB_ShowNeutralCommentColumn.Checked = ApplicationSettings.Instance.ListView.ShowNeutralCommentColumn;
			TSB_ShowCommentIconColumn.Checked = ApplicationSettings.Instance.ListView.ShowCommentIconColumn;
			TSB_ShowCommentColumn.Checked = ApplicationSettings.Instance.ListView.ShowCommentColumn;

			TSB_ShowFlagCharts.Checked = ApplicationSettings.Instance.ChartsSettings.ShowFlagCharts;
			TSB_ShowTranslationProgressCharts.Checked = ApplicationSettings.Instance.ChartsSettings.ShowTranslationProgressCharts;

			TSB_ShowDialogDesigner.Checked = ApplicationSettings.Instance.EditorOther.ShowDialogPreview;
			TSB_ShowTextEditor.Checked = ApplicationSettings.Instance.EditorOther.ShowTextEditor;
		}

		/// <summary>
		/// Returning false keeps the page open; that happens only when the user cancels the save
		/// question.
		/// </summary>
		protected override bool OnPageClosing()
		{
			return AskCloseProject();
		}

		protected override void OnPageClosed()
		{
			base.OnPageClosed();
		}

		#endregion

		#region Menu Actions

		/// <summary>
		/// The current project is offered for saving first; the project is replaced only if a new
		/// file path was chosen.
		/// </summary>
		public void NewProject(object sender, EventArgs e)
		{
			if (!AskCloseProject())
				return;

			string filePath = null;
			if (FileManager.SelectNewFile(ref filePath, Program.ProjectFilter, null))
				Project = new Project(filePath);
		}

		public void OpenProject(object sender, EventArgs e)
		{
			if (!AskCloseProject())
				return;
			string filePath = null;
			if (FileManager.SelectFile(ref filePath, Program.ProjectFilter, null))
				Project = new Project(filePath);
		}

		/// <summary>
		/// Saving changes NeedSave flags, so menus, tree highlights and charts are refreshed
		/// afterwards.
		/// </summary>
		public void SaveProject(object sender, EventArgs e)
		{
			Project.Save();
			RefreshOnDataChange();
		}

		/// <summary>
		/// The build runs on a background worker; the second delegate sets the success state once
		/// it completes.
		/// </summary>
		public void Build(object sender, EventArgs e)
		{
			MainThreadManager.RunAtBackground(
				delegate
				{
					Project.Build();
				},
				delegate
				{
					Navigator.State = NavigatorState.CreateOkState(Names.BuildSucceeded);
				});
		}

		/// <summary>
		/// Same as Build but passes true to Project.Build.
		/// </summary>
		public void ExportToLibrariesLocation(object sender, EventArgs e)
		{
			MainThreadManager.RunAtBackground(
				delegate
				{
					Project.Build(true);
				},
				delegate
				{
					Navigator.State = NavigatorState.CreateOkState(Names.BuildSucceeded);
				});
		}

		/// <summary>
		/// Order matters: pick the file, confirm the import settings, then import. Cancelling
		/// either dialog changes nothing.
		/// </summary>
		public void ImportProjectFromXML(object sender, EventArgs e)
		{
			string filePath = null;
			if (!FileManager.SelectFile(ref filePath, ".xml|*.xml", null))
				return;

			ImportProjectFromXMLSettings settings = new ImportProjectFromXMLSettings();
			if (UIManager.CreateDynamicWindow(settings).ShowDialog() == true)
			{
				using (new UndoRedoManagerSuspender())
					Project.ImportSourceFromXML(filePath, settings);
				// Imported sources can add resources and cultures, so the tree is rebuilt before
				// the data-dependent refresh.
				RefreshTree();
				RefreshOnDataChange();
			}
		}

		public void ExportProjectToXML(object sender, EventArgs e)
		{
			// Starts the save dialog at the project's default XML path.
			string filePath = Project.DefaultSourceXMLFilePath;
			if (FileManager.SelectNewFile(ref filePath, ".xml|*.xml", null))
				Project.ExportSourceToXML(filePath);
		}

		/// <summary>
		/// Menus and the tree are refreshed only when the settings dialog reports acceptance, since
		/// settings such as the project name appear in the root node.
		/// </summary>
		public void ProjectProperties(object sender, EventArgs e)
		{
			if (Project == null)
				return;

			ProjectSettingsPage page = new ProjectSettingsPage(Project);
			if (page.ShowDialog())
			{
				RefreshMenus();
				RefreshTree();
			}
		}

		/// <summary>
		/// Each chosen file is added in turn. The listener's logs, gathered while the loop runs, go
		/// to HandleError once, so several failing files produce one report.
		/// </summary>
		public void AddLibrary(object sender, EventArgs e)
		{
			string[] filePathes = null;
			if (FileManager.SelectFiles(ref filePathes, "*.dll;*.exe|*.dll;*.exe", null))
			{
				using (TypedLogListener<UserException> logListener = new TypedLogListener<UserException>())
				{
					foreach (string filePath in filePathes)
						Project.AddLibrary(filePath);
					Navigator.HandleError(logListener.Logs);
				}
				RefreshTree();
			}
		}

		public void RemoveLibrary(object sender, EventArgs e)
		{
			// Removes every library in the selection, not just the focused node.
			foreach (Library item in TreeSelection.SelectedLibraries)
				Project.RemoveLibrary(item);
			RefreshTree();
		}

		public void AssemblyProperties(object sender, EventArgs e)
		{
			// Only a library node has properties to edit.
			if (TV_Tree.SelectedNode == null || !(TV_Tree.SelectedNode.Tag is Library))
				return;

			AssemblySettingsPage page = new AssemblySettingsPage((Library)TV_Tree.SelectedNode.Tag);
			page.ShowDialog();
		}

		public void AssemblyLoadExceptions(object sender, EventArgs e)
		{
			if (TV_Tree.SelectedNode == null || !(TV_Tree.SelectedNode.Tag is Library))
				return;

			// Opens the error page over an array copy of the library's recorded load exceptions.
			ErrorPage page = new ErrorPage(((Library)TV_Tree.SelectedNode.Tag).LoadExceptions.ToArray());
			Navigator.Navigate(page);
		}

		/// <summary>
		/// The chosen culture is added to every selected resource; closing the picker without a
		/// culture changes nothing.
		/// </summary>
		public void AddLanguage(object sender, EventArgs e)
		{
			CultureSelectPage page = new CultureSelectPage();
			page.ShowDialog();
			if (page.Culture != null)
			{
				foreach (LibraryResource item in TreeSelection.SelectedResources)
					item.AddLocalization(page.Culture);
				RefreshTree();
			}
		}

		/// <summary>
		/// Copies one column into another over the chosen rows in the background. A null source is
		/// skipped, and an existing target is replaced only with OverrideExistingValues. With
		/// override off, a source of "Save" fills an empty target but leaves "Speichern" in place.
		/// </summary>
		public void CopyToLanguage(object sender, EventArgs e)
		{
			CopyColumnDataSettingsPage page = new CopyColumnDataSettingsPage(TreeSelection.AllCultures);
			page.ShowDialog();
			if (page.CloseAction != PageCloseAction.Ok)
				return;

			MainThreadManager.RunAtBackground(page.Settings, delegate(object s, SmartDoWorkEventArgs<CopyColumnDataSettings, object> bwe)
				{
					using (new ProgressState(Names.CopyingToLanguage))
					{
						// Applying list filters limits the copy to the rows currently shown in the
						// grid.
						SortableBindingList<TableRecord> all = bwe.Argument.ApplayListFilters ? TableRecordsWithFilters : TableRecords;
						using (new UndoRedoManagerSuspender())
						{
							foreach (TableRecord record in all)
							{
								// The source may be the key itself, allowing keys to seed a
								// translation.
								string sourceText = bwe.Argument.SourceColumn.IsKeyColumn ? record.Key : record[bwe.Argument.SourceColumn.CultureColumn];
								string targetText = record[bwe.Argument.TargetColumn.CultureColumn];
								if (sourceText != null)
								{
									if (bwe.Argument.OverrideExistingValues || string.IsNullOrEmpty(targetText))
										record[bwe.Argument.TargetColumn.CultureColumn] = sourceText;
								}
							}
						}
					}
				}, delegate
				{
					// Runs after the worker finishes; copying can add localizations, so the tree
					// is rebuilt.
					RefreshTree();
				});
		}

		/// <summary>
		/// A single translation node removes that culture from its resource directly; any other
		/// selection asks which culture to remove from every selected resource.
		/// </summary>
		public void RemoveLanguage(object sender, EventArgs e)
		{

			if (TreeSelection.IsSingleTranslationSelected)
			{
				TreeSelection.SelectedResources.First().RemoveLocalization(TreeSelection.TranslationCultures.First());
				RefreshTree();
				return;
			}

			CultureSelectPage page = new CultureSelectPage();
			page.ShowDialog();
			if (page.Culture != null)
			{
				foreach (LibraryResource item in TreeSelection.SelectedResources)
					item.RemoveLocalization(page.Culture);
				RefreshTree();
			}
			return;
		}

		public void PluginSettings(Plugin plugin)
		{
			// Plugin errors are shown to the user as a UserException carrying only the message.
			try { plugin.ShowSettingsDialog(); }
			catch (Exception ex)
			{
				Navigator.HandleError(new UserException(ex.Message));
			}
		}

		/// <summary>
		/// Opens the project folder, the library file location, or the resource data file location;
		/// neutral resource data is left out, matching RefreshOpenDirectory. Any failure is only
		/// logged.
		/// </summary>
		public void OpenFolderInFileExplorer(object sender, EventArgs e)
		{
			try
			{
				if ((TV_Tree.SelectedNode.Tag is Project))
					FileManager.OpenExplorer(((Project)TV_Tree.SelectedNode.Tag).ProjectLocation);
				else if ((TV_Tree.SelectedNode.Tag is Library))
					FileManager.OpenExplorer(((Library)TV_Tree.SelectedNode.Tag).FileLocation);
				else if ((TV_Tree.SelectedNode.Tag is ResourceData) && !CultureHelper.IsNeutralLanguage(((ResourceData)TV_Tree.SelectedNode.Tag).Culture))
					FileManager.OpenExplorer(((ResourceData)TV_Tree.SelectedNode.Tag).RexFileLocation);
			}
			catch(Exception ex)
			{
				Logger.Log(ex);
			}
		}

		/// <summary>
		/// Defaults the destination to the first selected translation culture, or "en" when there
		/// is none, and the source to the invariant culture. Equal source and destination names are
		/// rejected before a translator is created. The tree and data views are refreshed whether
		/// or not translation succeeded.
		/// </summary>
		public void Translate(ITranslatorCreator translatorCreator)
		{
			if (TreeSelection.SelectedResources.Length == 0)
				return;

			TranslateSettings settings = new TranslateSettings
			{ 
				DestinationCulture = TreeSelection.TranslationCultures.FirstOrDefault() ?? CultureHelper.GetByName("en"),
				DestinationCultureLanguage = TreeSelection.TranslationCultures.FirstOrDefault() ?? CultureHelper.GetByName("en"),
				SourceCulture = new CultureInfo(String.Empty),
				SourceCultureLanguage = CultureHelper.GetByName("en")
			};
			
			if (UIManager.CreateDynamicWindow(settings).ShowDialog() != true)
				return;

			// Compared by Name, so two CultureInfo instances for the same culture count as equal.
			if (settings.SourceCulture.Name == settings.DestinationCulture.Name)
			{
				Navigator.State = NavigatorState.CreateErrorState(ExceptionNames.SourceAndTargetCulturesEqualExceptions);
				return;
			}

			try
			{
				// Creating the translator is inside the try, so a creator that throws is reported
				// like a failure during translation.
				ITranslator translator = translatorCreator.CreateTranslator();
				TranslateProcessPage page = new TranslateProcessPage(new TranslateInfo(settings, translator, TreeSelection));
				page.Title = translatorCreator.TranslatorDisplayName;
				page.ShowDialog();
			}
			catch (Exception ex)
			{
				Navigator.HandleError(new UserException(ex.Message));
			}

			// refresh all we have changed culture
			RefreshTree();
			RefreshOnDataChange();
		}

		/// <summary>
		/// Sets the flag for every record in every translation culture. With filters applied, only
		/// filtered rows and visible culture columns change: 10 shown rows and 2 of 3 cultures
		/// visible give 20 updates.
		/// </summary>
		private void ChangeRecordsFlags(bool applayFilters, TranslationFlag flag)
		{
			// The same suspender scope used by the other bulk edits wraps the loop.
			using (new UndoRedoManagerSuspender())
			{
				SortableBindingList<TableRecord> records = applayFilters ? TableRecordsWithFilters : TableRecords;
				foreach (TableRecord record in records)
					foreach (CultureInfo culture in TreeSelection.TranslationCultures)
						if (!applayFilters || ListViewSettings.CultureColumns[culture].IsVisible)
							record.GetTableRecordCulture(culture, true).Flag = flag;
			}
			RefreshOnDataChange();
		}

		public void AboutProgram(object sender, EventArgs e)
		{
			MainController.ShowAboutDialog();
		}

		/// <summary>
		/// Returns true when there is nothing to save or the user answered Yes or No; Yes saves
		/// first, No discards, Cancel returns false so the caller stops.
		/// </summary>
		private bool AskCloseProject()
		{
			if (Project == null || !Project.NeedSave)
				return true;

			DialogResult dialogResult = MessageBox.Show(Names.SaveProjectQuestion, Application.ProductName, MessageBoxButtons.YesNoCancel);
			if (dialogResult == DialogResult.Cancel)
				return false;
			if (dialogResult == DialogResult.Yes)
				Project.Save();
			return true;
		}

		/// <summary>
		/// Library added or removed events from the current project rebuild the tree.
		/// </summary>
		private void Poject_TreeChanged(object sender, EventArgs e)
		{
			RefreshTree();
		}

		/// <summary>
		/// The common refresh after any data edit: redraw the grid, re-mark unsaved tree nodes,
		/// update menus and charts, then push texts into the dialog preview.
		/// </summary>
		private void RefreshOnDataChange()
		{
			DGV_Table.Refresh();
			RefreshTreeNodeNeedSave();
			RefreshMenus();
			RefreshCharts();
			RefreshControlTexts(true);
		}

		#endregion

		#region Menu

		/// <summary>
		/// refreshs all not static menus
		/// </summary>
		private void RefreshMenus()
		{
			// Re-runs the refresh delegates registered in the constructor, then updates the
			// directory menu and the content toolbar.
			Menu.Refresh();
			m_directoryMenu.Refresh();
			RefreshLocalizationMenu();
		}

		/// <summary>
		/// Hides project-level items when no project is loaded.
		/// </summary>
		private void RefreshMenuProject(NavigatorMenuItem item)
		{
			item.Visible = (Project != null);
		}

		/// <summary>
		/// Visible only with a project and at least one selected resource.
		/// </summary>
		private void RefreshMenuResource(NavigatorMenuItem item)
		{
			item.Visible = (Project != null) && (TreeSelection.SelectedResources.Length != 0);
		}

		/// <summary>
		/// Enables rather than hides, so library actions stay listed but greyed out when the
		/// focused node is not a library.
		/// </summary>
		private void RefreshMenuAssembly(NavigatorMenuItem item)
		{
			item.Enabled = ((TV_Tree.SelectedNode != null) && (TV_Tree.SelectedNode.Tag is Library));
		}

		/// <summary>
		/// Shown only when the selected library has load exceptions to list.
		/// </summary>
		private void RefreshMenuAssemblyLoadExceptions(NavigatorMenuItem item)
		{
			item.Visible = ((TV_Tree.SelectedNode != null) && (TV_Tree.SelectedNode.Tag is Library) && ((Library)TV_Tree.SelectedNode.Tag).LoadExceptions.Count > 0);
		}

		/// <summary>
		/// Same node rules as OpenFolderInFileExplorer: project, library, or non-neutral resource
		/// data.
		/// </summary>
		private void RefreshOpenDirectory(NavigatorMenuItem item)
		{
			item.Enabled = ((TV_Tree.SelectedNode != null) &&
				((TV_Tree.SelectedNode.Tag is Project) || (TV_Tree.SelectedNode.Tag is Library) || ((TV_Tree.SelectedNode.Tag is ResourceData) && !CultureHelper.IsNeutralLanguage(((ResourceData)TV_Tree.SelectedNode.Tag).Culture))));
		}

		/// <summary>
		/// Kept as a field so RefreshMenus can re-evaluate the open-folder item after the context
		/// menu is built.
		/// </summary>
		NavigatorMenu m_directoryMenu;

		/// <summary>
		/// refreshs just localizations Menu
		/// </summary>
		private void RefreshLocalizationMenu()
		{
			// The content toolbar is shown only when resources are selected; Save, Undo and Redo
			// follow the project's state and undo history.
			P_ContentMenu.Visible = (TreeSelection.SelectedResources.Length != 0);
			TSB_Save.Enabled = Project.NeedSave;
			TSB_Undo.Enabled = Project.UndoRedoManager.CanUndo;
			TSB_Redo.Enabled = Project.UndoRedoManager.CanRedo;
		}
		#endregion

		#region ControlPreview

		/// <summary>
		/// Resource and designer surface currently shown in the preview pane, or null when none is
		/// shown.
		/// </summary>
		public LibraryResource PreviewResource { get; private set; }
		public Design.ControlViewHost ControlViewHost { get; private set; }
		public Control PreviewControl { get; private set; }

		/// <summary>
		/// Detaches the selection handler from any previous host before dropping it, clears the
		/// host panel and collapses the preview pane. PreviewResource and PreviewControl are left
		/// null, so RefreshControlTexts and HostSurface_SelectionChanged return at their first
		/// check.
		/// </summary>
		private void RefreshControlPreview()
		{
			if (ControlViewHost != null)
				ControlViewHost.HostSurface.SelectionChanged -= HostSurface_SelectionChanged;
			PreviewResource = null;
			ControlViewHost = null;
			PreviewControl = null;
			P_ControlHost.Controls.Clear();
			P_ControlHost.BackColor = System.Drawing.Color.WhiteSmoke;
			SC_View.Panel1Collapsed = true;
			return;
		}

		/// <summary>
		/// Pushes texts into the preview. A key such as "okButton.Text" names a control
		/// ("okButton") and a property ("Text"), and "$this" keys target the root control. A
		/// non-empty translation in the current culture wins over the neutral value, and a failing
		/// key is skipped without stopping the others.
		/// </summary>
		private void RefreshControlTexts(bool textChanged)
		{
			if (PreviewResource == null || PreviewControl == null)
				return;

			ResourceData res = PreviewResource[SelectedTableCulture];
			try
			{
				foreach (KeyValuePair<string, string> pair in PreviewResource.Neutral)
				{
					// Keys without a dot name no control property and are ignored.
					if (!String.IsNullOrEmpty(pair.Key) && pair.Key.IndexOf('.') != -1)
					{
						string _value = pair.Value;
						if (res != null)
						{
							string translatedValue = res[pair.Key].Value;
							if (!String.IsNullOrEmpty(translatedValue))
								_value = translatedValue;
						}

						try
						{
							Control findedCtrl = null;
							if (pair.Key.StartsWith("$this"))
								findedCtrl = PreviewControl;
							else
							{
								string ctrlName = pair.Key.Substring(0, pair.Key.LastIndexOf('.'));
								findedCtrl = PreviewControl.Controls.Find(ctrlName, true).FirstOrDefault();
							}

							if (findedCtrl != null)
							{
								// The control of the current grid row is also selected on the
								// design surface, keeping grid and preview in step.
								if (pair.Key == SelectedTableRecordKey)
									ControlViewHost.HostSurface.SelectComponent(findedCtrl);

								string valueType = pair.Key.Substring(pair.Key.LastIndexOf('.') + 1);
								// The property is found by reflection from the text after the last
								// dot and set with the resolved string.
								findedCtrl.GetType().GetProperty(valueType).SetValue(findedCtrl, _value);
							}
						}
						catch (Exception e)
						{ }
					}
				}
			}
			catch(Exception e)
			{ }
		}

		/// <summary>
		/// Reverse of RefreshControlTexts: the first grid row whose key contains the selected
		/// control's name becomes current. Within it, the cell of the current target culture is
		/// chosen; if there is none and no current cell, the whole row is selected.
		/// </summary>
		void HostSurface_SelectionChanged(object sender, EventArgs e)
		{
			if (PreviewResource == null || PreviewControl == null)
				return;
			try
			{
				object obj = ControlViewHost.HostSurface.SelectedComponents.FirstOrDefault();
				if (obj != null && obj is Control)
				{
					string selectedCtrlName = ((Control)obj).Name;
					foreach (DataGridViewRow item in DGV_Table.Rows)
						if (((TableRecord)item.DataBoundItem).Key.Contains(selectedCtrlName))
						{
							foreach (DataGridViewCell cell in item.Cells)
								if (cell.OwningColumn is DataGridViewCultureColumn && CultureHelper.Equals(((DataGridViewCultureColumn)cell.OwningColumn).Culture, SelectedTableCulture))
								{
									DGV_Table.CurrentCell = cell;
									return;
								}
							// With no culture column current, the row alone is selected so the
							// user still sees which entry belongs to the control.
							if (DGV_Table.CurrentCell == null)
							{
								item.Selected = true;
							}
							break;
						}
				}
			}
			catch (Exception ex)
			{ }
		}
		#endregion

		#region Stripe Menu

		/// <summary>
		/// Toolbar counterpart of SaveProject, with the same refresh afterwards.
		/// </summary>
		public void TSB_Save_Click(object sender, EventArgs e)
		{
			Project.Save();
			RefreshOnDataChange();
		}

		/// <summary>
		/// Undo reports whether anything was undone; the views are refreshed only then.
		/// </summary>
		public void TSB_UndoClick(Object sender, EventArgs e)
		{
			if (Project.UndoRedoManager.Undo())
				RefreshOnDataChange();
		}

		public void TSB_RedoClick(Object sender, EventArgs e)
		{
			if (Project.UndoRedoManager.Redo())
				RefreshOnDataChange();
		}

		/// <summary>
		/// The dialog edits the shared list settings for all cultures; a non-null AcceptedModel
		/// means OK, and only then are settings saved and columns and rows re-filtered.
		/// </summary>
		private void TSB_ColumnSettings_Click(object sender, EventArgs e)
		{
			using (IDynamicWindow wind = UIManager.CreateDynamicWindow(new ListSettingsViewModel(ApplicationSettings.Instance.ListView, TreeSelection.AllCultures.ToArray())))
			{
				wind.ShowDialog();
				if (wind.AcceptedModel != null)
				{
					ApplicationSettings.Save();
					ApplayDGVFilter();
				}
			}
		}

		private void TSB_FilterOnOff_CheckedChanged(object sender, EventArgs e)
		{
			// The filter box always follows the button; settings are saved and rows re-filtered
			// only when the stored value actually differs.
			TSTB_Filter.Visible = TSB_FilterOnOff.Checked;

			if (ApplicationSettings.Instance.ListView.FiltersOn != TSB_FilterOnOff.Checked)
			{
				ApplicationSettings.Instance.ListView.FiltersOn = TSB_FilterOnOff.Checked;
				ApplicationSettings.Save();
				ApplayDGVFilter();
			}
		}

		private void TSTB_Filter_TextChanged(object sender, EventArgs e)
		{
			ApplayDGVFilter();
		}

		/// <summary>
		/// This and the following column toggles share one pattern: write the setting, save it and
		/// call ApplayDGVFilter, whose visibility pass reads the setting through each column's
		/// VisibleDelegate. Skipping equal values keeps OnPageLoad from saving again.
		/// </summary>
		private void TSB_ShowFlagIconColumn_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.ListView.ShowFlagIconColumn != TSB_ShowFlagIconColumn.Checked)
			{
				ApplicationSettings.Instance.ListView.ShowFlagIconColumn = TSB_ShowFlagIconColumn.Checked;
				ApplicationSettings.Save();
				ApplayDGVFilter();
			}
		}

		/// <summary>
		/// Drives the flag combo columns of every translation culture.
		/// </summary>
		private void TSB_ShowFlagNameColumn_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.ListView.ShowFlagNameColumn != TSB_ShowFlagNameColumn.Checked)
			{
				ApplicationSettings.Instance.ListView.ShowFlagNameColumn = TSB_ShowFlagNameColumn.Checked;
				ApplicationSettings.Save();
				ApplayDGVFilter();
			}
		}

		/// <summary>
		/// Drives the neutral comment icon column.
		/// </summary>
		private void TSB_ShowNeutralCommentIconColumn_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.ListView.ShowNeutralCommentIconColumn != TSB_ShowNeutralCommentIconColumn.Checked)
			{
				ApplicationSettings.Instance.ListView.ShowNeutralCommentIconColumn = TSB_ShowNeutralCommentIconColumn.Checked;
				ApplicationSettings.Save();
				ApplayDGVFilter();
			}
		}

		/// <summary>
		/// Drives the neutral comment text column.
		/// </summary>
		private void TSB_ShowNeutralCommentColumn_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.ListView.ShowNeutralCommentColumn != TSB_ShowNeutralCommentColumn.Checked)
			{
				ApplicationSettings.Instance.ListView.ShowNeutralCommentColumn = TSB_ShowNeutralCommentColumn.Checked;
				ApplicationSettings.Save();
				ApplayDGVFilter();
			}
		}

		/// <summary>
		/// Drives the comment icon column of every translation culture.
		/// </summary>
		private void TSB_ShowCommentIconColumn_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.ListView.ShowCommentIconColumn != TSB_ShowCommentIconColumn.Checked)
			{
				ApplicationSettings.Instance.ListView.ShowCommentIconColumn = TSB_ShowCommentIconColumn.Checked;
				ApplicationSettings.Save();
				ApplayDGVFilter();
			}
		}

		/// <summary>
		/// Drives the comment text column of every translation culture.
		/// </summary>
		private void TSB_ShowCommentColumn_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.ListView.ShowCommentColumn != TSB_ShowCommentColumn.Checked)
			{
				ApplicationSettings.Instance.ListView.ShowCommentColumn = TSB_ShowCommentColumn.Checked;
				ApplicationSettings.Save();
				ApplayDGVFilter();
			}
		}

		/// <summary>
		/// The source box font is the reference size. Zooming stops once it is above 12 points, so
		/// 12 becomes 13 and 13 stays; the grid and both editors then share the new Verdana font.
		/// </summary>
		private void TSB_ZoomIn_Click(object sender, EventArgs e)
		{
			if (TB_SourceText.Font.Size > 12)
				return;
			Font font = new Font("Verdana", TB_SourceText.Font.Size + 1);
			DGV_Table.Font = font;
			TB_SourceText.Font = font;
			TB_TargetText.Font = font;
		}

		/// <summary>
		/// Stops once the size is below 7, so 7 becomes 6 and 6 stays.
		/// </summary>
		private void TSB_ZoomOut_Click(object sender, EventArgs e)
		{
			if (TB_SourceText.Font.Size < 7)
				return;
			Font font = new Font("Verdana", TB_SourceText.Font.Size - 1);
			DGV_Table.Font = font;
			TB_SourceText.Font = font;
			TB_TargetText.Font = font;
		}

		/// <summary>
		/// Writes a source-to-target text dictionary in the background. The first occurrence of a
		/// source text wins and later ones are counted, so sources "OK", "OK", "Cancel" give two
		/// entries and a count of 1. With IgnoreEmptyValues, rows with an empty target are left
		/// out.
		/// </summary>
		private void TSB_ExportListToTxtDictionary_Click(object sender, EventArgs e)
		{
			// Blocked when ApplicationInfo reports the freeware edition.
			if (ApplicationInfo.IsFreewareVersion)
			{
				Navigator.HandleError(new UserException(Names.FreeLicenseOperationLock));
				return;
			}

			DictionaryExportSettingsPage settingsPage = new DictionaryExportSettingsPage(TreeSelection.AllCultures);
			settingsPage.ShowDialog();
			if (settingsPage.CloseAction != PageCloseAction.Ok)
				return;

			string dictionaryFile = null;
			if (FileManager.SelectNewFile(ref dictionaryFile, "*.txt|*.txt", null))
			{
				MainThreadManager.RunAtBackgroundT<DictionaryExportSettings, int>(settingsPage.Settings, delegate(object s, SmartDoWorkEventArgs<DictionaryExportSettings, int> bwe)
				{
					Dictionary<string, string> dictionary = new Dictionary<string, string>();
					int dublicateCount = 0;
					foreach (TableRecord record in bwe.Argument.ApplayListFilters ? TableRecordsWithFilters : TableRecords)
					{
						string sourceText = bwe.Argument.SourceColumn.IsKeyColumn ? record.Key : record[bwe.Argument.SourceColumn.CultureColumn];
						string sourceTargetText = bwe.Argument.TargetColumn.IsKeyColumn ? record.Key : record[bwe.Argument.TargetColumn.CultureColumn];
						if (sourceText != null)
						{
							// An empty target is written unless empty values are ignored.
							if (!bwe.Argument.IgnoreEmptyValues || !string.IsNullOrEmpty(sourceTargetText))
							{
								// avoid multiple similar in file
								if (dictionary.ContainsKey(sourceText))
									dublicateCount++;
								else
									dictionary.Add(sourceText, sourceTargetText);
							}
						}
					}

					// Creates the target folder first so writing into a newly typed path does not
					// fail.
					Directory.CreateDirectory(Path.GetDirectoryName(dictionaryFile));
					DictionaryManager.WriteDictionaryToFile(dictionaryFile, dictionary, null);
					bwe.Result = dublicateCount;
				}, delegate(object s, SmartRunWorkerCompletedEventArgs<int> bwe)
				{
					// The duplicate count from the worker goes into the status message; opening
					// the file is best effort and its failure is ignored.
					bwe.NavigatorState = NavigatorState.CreateOkState(Names.ExportTXTDictionaryResultF.ErrorSafeFormat(bwe.Result));
					try
					{
						if (settingsPage.Settings.OpenExportedFile)
							System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(dictionaryFile) { UseShellExecute = true });
					}
					catch { }
				});
			}
		}

		/// <summary>
		/// If existingColumnsOnly is false, all cultures will be returned.
		/// </summary>
		private System.Collections.Generic.IList<SpreadsheetColumn> CreateSpreedshetColumns(bool includeComments, bool existingColumnsOnly)
		{
			// Columns sorted by culture name: only the selection's translation cultures, or every
			// non-neutral culture CultureHelper knows. Export uses the first so only present
			// columns appear; import uses the second so a sheet may hold any culture.
			var cultures = existingColumnsOnly ? TreeSelection.TranslationCultures.OrderBy(x => x.Name) : CultureHelper.Cultures.Where(x => !CultureHelper.IsNeutralLanguage(x)).OrderBy(x => x.Name);

			bool showNeutralComment = includeComments && ListViewSettings.ShowNeutralCommentColumn;
			bool showComment = includeComments && ListViewSettings.ShowCommentColumn;

			List<SpreadsheetColumn> columns = new List<SpreadsheetColumn>();
			// Key and Neutral are locked and have no setter delegate, unlike the culture columns;
			// Key also keeps one line per cell.
			columns.Add(new SpreadsheetColumn("Key", x => ((TableRecord)x).FullKey, null)
			{
				Locked = true,
				WordWrap = false
			});
			columns.Add(new SpreadsheetColumn("Neutral", x => ((TableRecord)x).NeutralValue, null)
			{
				Locked = true
			});
			// Comment columns appear only when comments are requested and the matching list column
			// is switched on in the settings.
			if (showNeutralComment)
			{
				columns.Add(new SpreadsheetColumn("Neutral Comment", x => ((TableRecord)x).Neutral.Comment, null));
			}
			foreach (CultureInfo culture in cultures)
			{
				// Each lambda captures its own foreach culture, so every column reads and writes
				// its own culture.
				columns.Add(new SpreadsheetColumn(SpreadsheetExportFileInfo.GetCultureColumnId(culture), x => ((TableRecord)x)[culture], (x, v) => { ((TableRecord)x)[culture] = v; }));
				// Comments are read with false and a null-conditional, so a missing entry reads as
				// null; writing asks with true, like the editor does before setting a value.
				if (showComment)
					columns.Add(new SpreadsheetColumn(SpreadsheetExportFileInfo.GetCultureCommentColumnId(culture), x => ((TableRecord)x).GetTableRecordCulture(culture, false)?.Comment, (x, v) => { ((TableRecord)x).GetTableRecordCulture(culture, true).Comment = v; }));
			}
			return columns;
		}

		/// <summary>
		/// Exports synchronously on the UI thread: the filtered or full list, only the present
		/// cultures, optionally with comments. Any exception goes to HandleError; failing to open
		/// the file afterwards is ignored.
		/// </summary>
		private void TSB_ExportListToExcel_Click(object sender, EventArgs e)
		{
			if (ApplicationInfo.IsFreewareVersion)
			{
				Navigator.HandleError(new UserException(Names.FreeLicenseOperationLock));
				return;
			}

			SpreadsheetExportSettingsPage settingsPage = new SpreadsheetExportSettingsPage();
			settingsPage.ShowDialog();
			if (settingsPage.CloseAction != PageCloseAction.Ok)
				return;
			SpreadsheetExportSettings settings = settingsPage.Settings;



			string excelFile = null;
			if (FileManager.SelectNewFile(ref excelFile, "*.xlsx|*.xlsx"))
			{
				try
				{
					SortableBindingList<TableRecord> all = settings.ApplayListFilters ? TableRecordsWithFilters : TableRecords;

					var columns = CreateSpreedshetColumns(settings.IncludeCommentColumns, true);

					SpreadsheetHelper.CreateFile(excelFile, columns, all);

					Navigator.State = NavigatorState.CreateOkState();

					if (settings.OpenExportedFile)
					{
						try
						{
							System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(excelFile) { UseShellExecute = true });
						}
						catch { }
					}
				}
				catch (Exception ex)
				{
					Navigator.HandleError(new Exception[] { ex });
				}
			}
		}

		/// <summary>
		/// Imports into the rows currently bound to the grid, the filtered list. The Key column is
		/// passed as the column that identifies rows, and the settings decide whether existing and
		/// empty values are written. Only the grid is redrawn afterwards.
		/// </summary>
		private void TSB_ImportListFromExcel_Click(object sender, EventArgs e)
		{
			if (ApplicationInfo.IsFreewareVersion)
			{
				Navigator.HandleError(new UserException(Names.FreeLicenseOperationLock));
				return;
			}

			SpreadsheetImportSettingsPage settingsPage = new SpreadsheetImportSettingsPage();
			settingsPage.ShowDialog();
			if (settingsPage.CloseAction != PageCloseAction.Ok)
				return;
			SpreadsheetImportSettings settings = settingsPage.Settings;

			string excelFile = null;
			if (FileManager.SelectFile(ref excelFile, "*.xlsx|*.xlsx"))
			{
				try
				{
					SortableBindingList<TableRecord> all = TableRecordsWithFilters;

					// All cultures and comments are offered so any culture column in the sheet can
					// be read.
					var columns = CreateSpreedshetColumns(true, false);

					SpreadsheetHelper.ReadFile(excelFile, columns, columns.FirstOrDefault(x => x.HeaderId == "Key"), all, settings.ReplaceExistingValues, settings.ImportEmptyValues);

					DGV_Table.Refresh();

					Navigator.State = NavigatorState.CreateOkState();
				}
				catch (Exception ex)
				{
					Navigator.HandleError(new Exception[] { ex });
				}
			}
		}

		private void TSB_TranslateListUsingTxtDictionary_Click(object sender, EventArgs e)
		{
			// A new creator per click; Translate handles settings, validation and refresh.
			DictionaryTranslatorCreator translatorCreator = new DictionaryTranslatorCreator();
			Translate(translatorCreator);
		}

		private void TSB_TranslateListUsingGoogleTranslate_Click(object sender, EventArgs e)
		{
			GoogleTranslatorCreator translatorCreator = new GoogleTranslatorCreator();
			Translate(translatorCreator);
		}

		private void TSSB_TranslateListUsingPluginTranslators_ButtonClick(object sender, EventArgs e)
		{
			// Clicking the main part of the split button opens the same drop-down as its arrow.
			TSSB_TranslateListUsingPluginTranslators.ShowDropDown();
		}

		private void TSSB_ChangeFlagToAllRecords_ButtonClick(object sender, EventArgs e)
		{
			TSSB_ChangeFlagToAllRecords.ShowDropDown();
		}

		/// <summary>
		/// Chart toggles only rebuild the charts; the grid does not depend on them.
		/// </summary>
		private void TSB_ShowFlagCharts_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.ChartsSettings.ShowFlagCharts != TSB_ShowFlagCharts.Checked)
			{
				ApplicationSettings.Instance.ChartsSettings.ShowFlagCharts = TSB_ShowFlagCharts.Checked;
				ApplicationSettings.Save();

				RefreshCharts();
			}
		}

		private void TSB_ShowTranslationProgressCharts_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.ChartsSettings.ShowTranslationProgressCharts != TSB_ShowTranslationProgressCharts.Checked)
			{
				ApplicationSettings.Instance.ChartsSettings.ShowTranslationProgressCharts = TSB_ShowTranslationProgressCharts.Checked;
				ApplicationSettings.Save();

				RefreshCharts();
			}
		}

		/// <summary>
		/// The preview pane is rebuilt whenever the dialog preview switch changes.
		/// </summary>
		private void TSB_ShowDialogDesigner_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.EditorOther.ShowDialogPreview != TSB_ShowDialogDesigner.Checked)
			{
				ApplicationSettings.Instance.EditorOther.ShowDialogPreview = TSB_ShowDialogDesigner.Checked;
				ApplicationSettings.Save();

				RefreshControlPreview();
			}
		}

		/// <summary>
		/// RefreshRowInfoPanel collapses or shows the editor pane from this setting.
		/// </summary>
		private void TSB_ShowTextEditor_CheckedChanged(object sender, EventArgs e)
		{
			if (ApplicationSettings.Instance.EditorOther.ShowTextEditor != TSB_ShowTextEditor.Checked)
			{
				ApplicationSettings.Instance.EditorOther.ShowTextEditor = TSB_ShowTextEditor.Checked;
				ApplicationSettings.Save();

				RefreshRowInfoPanel();
			}
		}
		#endregion

		#region TreeView

		/// <summary>
		/// Offers a link drop when at least one dropped file name ends in ".dll" or ".exe";
		/// EndsWith here is case-sensitive, so ".DLL" alone leaves the effect unset and the drop is
		/// refused.
		/// </summary>
		private void TV_Tree_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				string[] filePathes = (string[])e.Data.GetData(DataFormats.FileDrop);
				foreach (string filePath in filePathes)
				{
					if (Path.GetFileName(filePath).EndsWith(".dll") || Path.GetFileName(filePath).EndsWith(".exe"))
					{
						e.Effect = DragDropEffects.Link;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Adds only the .dll and .exe files from the drop; errors logged while adding are reported
		/// once, then the tree is rebuilt.
		/// </summary>
		private void TV_Tree_DragDrop(object sender, DragEventArgs e)
		{
			string[] filePathes = (string[])e.Data.GetData(DataFormats.FileDrop);
			using (TypedLogListener<UserException> logListener = new TypedLogListener<UserException>())
			{
				foreach (string filePath in filePathes)
				{
					if (Path.GetFileName(filePath).EndsWith(".dll") || Path.GetFileName(filePath).EndsWith(".exe"))
						Project.AddLibrary(filePath);
				}
				Navigator.HandleError(logListener.Logs);
			}
			RefreshTree();
		}

		/// <summary>
		/// Tree view with native double buffering and a fixed node order.
		/// </summary>
		public class MyTreeView : TreeView
		{
			/// <summary>
			/// Win32 tree-view messages, offset from the TV_FIRST base, for setting and reading the
			/// extended style.
			/// </summary>
			private const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
			private const int TVM_GETEXTENDEDSTYLE = 0x1100 + 45;
			private const int TVS_EX_DOUBLEBUFFER = 0x0004;

			[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
			static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

			protected override void OnHandleCreated(EventArgs e)
			{
				// The mask and the value are both the double-buffer bit, so only that style bit is
				// switched on.
				SendMessage(this.Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)TVS_EX_DOUBLEBUFFER, (IntPtr)TVS_EX_DOUBLEBUFFER);
				base.OnHandleCreated(e);
				// Assigned after the handle exists, so sorting starts from the first rebuild.
				TreeViewNodeSorter = new NodeSorter();
			}
			/// <summary>
			/// Orders by image index first, so nodes group by kind in the order RefreshTree assigns
			/// (project 0, library 1, folder 2, resource 3, language 4, dialog 5). Within a kind
			/// shorter text comes first, so "Form2" precedes "Form10"; equal lengths fall back to
			/// String.Compare.
			/// </summary>
			public class NodeSorter : System.Collections.IComparer
			{
				public int Compare(object x, object y)
				{
					TreeNode tx = x as TreeNode;
					TreeNode ty = y as TreeNode;

					int imgComapre = tx.ImageIndex.CompareTo(ty.ImageIndex);
					if (imgComapre != 0)
						return imgComapre;
					if (tx.Text.Length != ty.Text.Length)
						return tx.Text.Length - ty.Text.Length;
					// If they are the same length, call CompareTo.
					return String.Compare(tx.Text, ty.Text);
				}
			}
		}

		/// <summary>
		/// Grid type used by the designer; both Sort overrides pass straight to the base
		/// implementation.
		/// </summary>
		public class MyDataGridView : DataGridView
		{
			public override void Sort(System.Collections.IComparer comparer)
			{
				base.Sort(comparer);
			}

			public override void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
			{
				base.Sort(dataGridViewColumn, direction);
			}
		}

		/// <summary>
		/// Rebuilds the tree in place. It keeps the root for the same project, drops vanished
		/// library and language nodes, adds missing ones, sorts, and expands on first build. It
		/// then restores the selection by tag with AfterSelect detached, and finally derives
		/// TreeSelection once.
		/// </summary>
		private void RefreshTree()
		{
			// The selected node's tag is remembered because clearing or pruning can drop the node
			// object itself.
			object selectedTreeNodeTag = TV_Tree.SelectedNode != null ? TV_Tree.SelectedNode.Tag : null;
			// Created once; the add order fixes indices 0 to 5, which node images and NodeSorter
			// rely on.
			if (TV_Tree.ImageList == null)
			{
				TV_Tree.ImageList = new ImageList();
				TV_Tree.ImageList.Images.Add(Properties.Resources.flag_green_icon.ToBitmap());
				TV_Tree.ImageList.Images.Add(Properties.Resources.dll_16x16);
				TV_Tree.ImageList.Images.Add(Properties.Resources.brackets_16x16);
				TV_Tree.ImageList.Images.Add(Properties.Resources.resource_16x16);
				TV_Tree.ImageList.Images.Add(Properties.Resources.flag_greay_16x16);
				TV_Tree.ImageList.Images.Add(Properties.Resources.dialog_icon_16x16);
			}

			TreeNode projNode = null;
			// Compared by reference: a different project instance clears the whole tree.
			if (TV_Tree.Nodes.Count == 0 || TV_Tree.Nodes[0].Tag != Project)
			{
				TV_Tree.Nodes.Clear();
				TV_Tree.SelectedNode = null;
				// Falls back to the project file name without extension when the project has no
				// name.
				projNode = TV_Tree.Nodes.Add(Project.ProjectName ?? Path.GetFileNameWithoutExtension(Project.ProjectFileName));
			}
			else
			{
				projNode = TV_Tree.Nodes[0];
				projNode.Text = Project.ProjectName ?? Path.GetFileNameWithoutExtension(Project.ProjectFileName);
			}

			projNode.Tag = Project;
			projNode.ImageIndex = 0;
			projNode.SelectedImageIndex = 0;

			// True only when the root had no children before this rebuild, so user collapsing is
			// not undone later.
			bool initExpand = (projNode.Nodes.Count == 0);

			RemoveNotExistedNodes(projNode);

			foreach (Library library in Project.Libraries)
			{
				TreeNode libraryNode = null;
				foreach (TreeNode item in projNode.Nodes)
					if (item.Tag == library)
					{
						libraryNode = item;
						break;
					}
				if (libraryNode == null)
				{
					libraryNode = projNode.Nodes.Add(library.DisplayName);
					libraryNode.ImageIndex = 1;
					libraryNode.SelectedImageIndex = 1;
					libraryNode.Tag = library;
				}

				foreach (LibraryResource libraryResource in library.Resources)
				{
					// Resources with no neutral entries are left out unless marked corrupted,
					// which still shows them (in red).
					if (libraryResource.Neutral.Count > 0 || libraryResource.Neutral.Corrupted)
						AddToNode(libraryNode, libraryResource);
				}
			}

			// Sorting applies NodeSorter from MyTreeView.
			TV_Tree.Sort();

			// Expands the root and the library nodes; children are pushed only from level 0, so
			// deeper folders stay collapsed.
			if (initExpand)
			{
				Stack<TreeNode> treeNodes = new Stack<TreeNode>();
				treeNodes.Push(projNode);
				while (treeNodes.Count > 0)
				{
					TreeNode node = treeNodes.Pop();
					node.Expand();
					if (node.Level < 1)
						foreach (TreeNode child in node.Nodes)
							treeNodes.Push(child);
				}
			}

			// Selection is null only after the tree was cleared or the selected node was removed.
			// AfterSelect is detached during restoring so the selection is not rebuilt twice.
			if (TV_Tree.SelectedNode == null)
			{
				TV_Tree.AfterSelect -= TV_Tree_AfterSelect;
				if (selectedTreeNodeTag == null)
					TV_Tree.SelectedNode = projNode;
				else
				{
					// Depth-first search for the node with the remembered tag; the root is used
					// when that object no longer exists.
					Stack<TreeNode> treeNodes = new Stack<TreeNode>();
					treeNodes.Push(projNode);
					while (treeNodes.Count > 0)
					{
						TreeNode node = treeNodes.Pop();
						if (node.Tag == selectedTreeNodeTag)
						{
							TV_Tree.SelectedNode = node;
							break;
						}
						foreach (TreeNode child in node.Nodes)
							treeNodes.Push(child);
					}
					if (TV_Tree.SelectedNode == null)
						TV_Tree.SelectedNode = projNode;
				}
				TV_Tree.AfterSelect += TV_Tree_AfterSelect;
			}

			// Always runs; the setter skips the grid rebuild when the derived selection equals the
			// current one.
			this.TreeSelection = TreeSelection.CreateFromTreeView(TV_Tree);
		}

		/// <summary>
		/// Walks backwards so removing a node does not shift the ones still to visit. Library nodes
		/// not in the project go away; under the rest, language nodes whose resource data is no
		/// longer among their resource's localizations are removed.
		/// </summary>
		private void RemoveNotExistedNodes(TreeNode root)
		{
			for (int i = root.Nodes.Count - 1; i >= 0; i--)
			{
				TreeNode libnode = root.Nodes[i];
				bool found = false;
				foreach (Library library in Project.Libraries)
					if (libnode.Tag == library)
					{
						found = true;
						break;
					}
				if (!found)
					root.Nodes.Remove(libnode);
				else
				{
					// clear resources
					Stack<TreeNode> treeNodes = new Stack<TreeNode>();
					foreach (TreeNode node in libnode.Nodes)
						treeNodes.Push(node);
					while (treeNodes.Count > 0)
					{
						TreeNode node = treeNodes.Pop();
						// Descent stops at resource nodes; their direct children are the language
						// nodes checked here.
						if (node.Tag is LibraryResource)
						{
							LibraryResource libRes = (LibraryResource)node.Tag;
							for (int j = node.Nodes.Count - 1; j >= 0; j--)
							{
								TreeNode cnode = node.Nodes[j];
								bool cfound = false;
								foreach (ResourceData locRes in libRes.Localizations)
								{
									if (cnode.Tag == locRes)
									{
										cfound = true;
										break;
									}
								}
								if (!cfound)
									node.Nodes.Remove(cnode);
							}
						}
						else
						{
							foreach (TreeNode child in node.Nodes)
								treeNodes.Push(child);
						}
					}
				}
			}
		}

		/// <summary>
		/// Splits the resource's name on dots, skips the first and last parts and walks or creates
		/// folder nodes for the rest; the last one becomes the resource node. For
		/// "Lib.Forms.Main.resources", folders "Forms" and "Main" are used, and "Main" gets the
		/// resource tag.
		/// </summary>
		private TreeNode AddToNode(TreeNode node, LibraryResource res)
		{
			string[] path = res.NameRexFile.Split('.');

			for (int i = 1; i < path.Length - 1; i++)
			{
				bool found = false;
				foreach (TreeNode tn in node.Nodes)
					if (tn.Text == path[i])
					{
						node = tn;
						found = true;
						break;
					}
				if (!found)
				{
					node = node.Nodes.Add(path[i]);
					node.ImageIndex = 2;
					node.SelectedImageIndex = 2;
				}
			}
			node.Tag = res;
			// Image 5 marks resources with a control preview, 3 plain ones.
			node.ImageIndex = res.IsControlResource ? 5 : 3;
			node.SelectedImageIndex = res.IsControlResource ? 5 : 3;
			if (res.Neutral.Corrupted)
				node.ForeColor = System.Drawing.Color.Red;

			// One language node per localization, reused when a node already carries the same
			// resource data.
			foreach (ResourceData resData in res.Localizations)
			{
				TreeNode langNode = null;
				foreach (TreeNode item in node.Nodes)
					if (item.Tag == resData)
					{
						langNode = item;
						break;
					}
				if (langNode == null)
				{
					langNode = node.Nodes.Add(CultureHelper.GetDisplayName(resData.Culture));
					langNode.Tag = resData;
					langNode.ImageIndex = 4;
					langNode.SelectedImageIndex = 4;
				}

			}

			return node;
		}

		private void RefreshTreeNodeNeedSave()
		{
			// Starts at the root node.
			RefreshTreeNodeNeedSaveInner(TV_Tree.Nodes[0]);
		}

		/// <summary>
		/// Language nodes report their resource data's NeedSave; every other node ORs its children.
		/// The |= form still visits every child so each gets its own colour. With NodeFont unset
		/// the colour is written on every pass.
		/// </summary>
		private bool RefreshTreeNodeNeedSaveInner(TreeNode node)
		{
			bool needSave = false;
			if (node.Tag is ResourceData)
				needSave = ((ResourceData)node.Tag).NeedSave;
			else foreach (TreeNode cn in node.Nodes)
				{
					needSave |= RefreshTreeNodeNeedSaveInner(cn);
				}
			if (node.NodeFont == null || (node.NodeFont.Bold != needSave))
				node.BackColor = needSave ? StyleHelper.TableRowBackColorBlueLight : System.Drawing.Color.White;
			return needSave;
		}

		#endregion

		#region Work with Columns and Grid

		private void TV_Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Any user selection change derives a new TreeSelection, whose setter decides whether
			// the grid must be rebuilt.
			this.TreeSelection = TreeSelection.CreateFromTreeView(TV_Tree);
		}

		/// <summary>
		/// Builds Key and Neutral, the neutral comment and icon columns, then five columns per
		/// translation culture: value, flag, comment, flag icon and comment icon. Two cultures thus
		/// give 14 columns. Fill columns share 0.8 split over all cultures, e.g. 0.2 each for four.
		/// </summary>
		private void RecreateDGV()
		{
			float colWeight = 0.8f / TreeSelection.AllCultures.Length;

			// Tag carries the culture (null for neutral), which IsSelectedTableValue and the
			// source and target lookups rely on.
			Action<CultureInfo, string, string, Func<bool>> addTextColumn = delegate(CultureInfo c, string name, string displayName, Func<bool> visible)
			{
				DataGridViewCultureTextBoxColumn col = new DataGridViewCultureTextBoxColumn(c);
				// A null VisibleDelegate leaves visibility to the per-culture column setting
				// alone.
				col.VisibleDelegate = visible;
				col.DataPropertyName = name;
				col.ReadOnly = false;
				col.SortMode = DataGridViewColumnSortMode.Automatic;
				col.HeaderText = displayName;
				col.Tag = c;
				col.MinimumWidth = 150;
				col.FillWeight = colWeight;
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				DGV_Table.Columns.Add(col);
			};
			// Image cells use the null-default cell type and a null NullValue so rows without an
			// icon draw nothing instead of the standard missing-image glyph.
			Action<CultureInfo, string, Func<bool>> addImageColumn = delegate(CultureInfo c, string name, Func<bool> visible)
			{
				DataGridViewCultureImageColumn col = new DataGridViewCultureImageColumn(c);
				col.VisibleDelegate = visible;
				col.DataPropertyName = name;
				col.CellTemplate = new DataGridViewImageCell_Null();
				col.ReadOnly = false;
				col.SortMode = DataGridViewColumnSortMode.Automatic;
				col.HeaderText = "";
				col.ToolTipText = CultureHelper.GetDisplayName(c);
				col.Tag = c;
				col.Width = 20;
				col.Resizable = DataGridViewTriState.False;
                col.DefaultCellStyle.NullValue = null;
				DGV_Table.Columns.Add(col);
			};

			P_TableInfo.Visible = true;

			// Unbinds before clearing so the columns are replaced with no rows attached;
			// ApplayDGVFilter(true) rebinds at the end.
			DGV_Table.DataSource = null;
			DGV_Table.Columns.Clear();
			DGV_Table.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Key", ReadOnly = true, SortMode = DataGridViewColumnSortMode.Automatic, HeaderText = Names.Name, Width = 150, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
			DGV_Table.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = TableRecord.GetCultureValuePropertyName(null), ReadOnly = true, SortMode = DataGridViewColumnSortMode.Automatic, HeaderText = Names.Neutral, MinimumWidth = 150, FillWeight = colWeight, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			addTextColumn(null, TableRecord.GetCultureCommentPropertyName(null), Names.Neutral + " - " + Names.Comment, (() => ApplicationSettings.Instance.ListView.ShowNeutralCommentColumn));
			addImageColumn(null, TableRecord.GetCultureCommentIconPropertyName(null), (() => ApplicationSettings.Instance.ListView.ShowNeutralCommentIconColumn));

			foreach (CultureInfo culture in TreeSelection.TranslationCultures)
			{
				addTextColumn(culture, TableRecord.GetCultureValuePropertyName(culture), CultureHelper.GetDisplayName(culture), null);

				// Flag combo shown only when the flag name column setting is on.
				DataGridViewCultureComboBoxColumn comboColumn = new DataGridViewCultureComboBoxColumn(culture) { VisibleDelegate=(() => ApplicationSettings.Instance.ListView.ShowFlagNameColumn) };
				comboColumn.DataPropertyName = TableRecord.GetCultureFlagPropertyName(culture);
				comboColumn.SortMode = DataGridViewColumnSortMode.Automatic;
				comboColumn.HeaderText = CultureHelper.GetDisplayName(culture) + " - " + Names.Status;
				comboColumn.Tag = culture;
				// The drop-down button is drawn only in the current cell, so other cells show
				// plain flag names.
				comboColumn.DisplayStyleForCurrentCellOnly = true;
				comboColumn.FlatStyle = FlatStyle.Flat;
				// Items pair each flag value with its display name; the member names are resolved
				// from lambda expressions.
				comboColumn.Items.AddRange(Enum.GetValues(typeof(TranslationFlag)).Cast<TranslationFlag>().Select(x => NamedValue.Create(x, UIMemberDescriptor.Create(x).DisplayName)).ToArray());
				comboColumn.DisplayMember = TBS.Reflection.Property.Name<NamedValue<object>, string>(x => x.Name);
				comboColumn.ValueMember = TBS.Reflection.Property.Name<NamedValue<object>, object>(x => x.Value);
				DGV_Table.Columns.Add(comboColumn);

				addTextColumn(culture, TableRecord.GetCultureCommentPropertyName(culture), CultureHelper.GetDisplayName(culture) + " - " + Names.Comment, (() => ApplicationSettings.Instance.ListView.ShowCommentColumn));

				addImageColumn(culture, TableRecord.GetCultureFlagIconPropertyName(culture), (() => ApplicationSettings.Instance.ListView.ShowFlagIconColumn));
				addImageColumn(culture, TableRecord.GetCultureCommentIconPropertyName(culture), (() => ApplicationSettings.Instance.ListView.ShowCommentIconColumn));
			}

			// Forcing the change ensures the new columns are bound even when the row count did not
			// change.
			ApplayDGVFilter(true);
		}

		/// <summary>
		/// Two passes: column visibility from settings and delegates, then row filtering by
		/// per-column filters and the wide text filter. The result is rebound only when needed, and
		/// the counters, charts, editor and menus are refreshed.
		/// </summary>
		private void ApplayDGVFilter(bool forceChange = false)
		{
			int initialRecordsCount = TableRecords.Count;
			ListViewSettings settings = ApplicationSettings.Instance.ListView;

			// Runs only once RecreateDGV has built more than the two base columns.
			if (DGV_Table.ColumnCount > 2)
			{
				int vivCount = 0;
				DGV_Table.Columns[0].Visible = settings.KeyColumn.IsVisible;
				if (settings.KeyColumn.IsVisible)
					vivCount++;
				DGV_Table.Columns[1].Visible = settings.NeutralColumn.IsVisible;
				if (settings.NeutralColumn.IsVisible)
					vivCount++;
				foreach (DataGridViewColumn col in DGV_Table.Columns)
				{
					if (col is DataGridViewCultureColumn)
					{
						DataGridViewCultureColumn ccol = (DataGridViewCultureColumn)col;
						// A culture column needs both its culture's column setting and its own
						// delegate to agree; neutral columns skip the culture check.
						col.Visible = ((ccol.Culture == null || settings.CultureColumns[ccol.Culture].IsVisible) && (ccol.VisibleDelegate==null || ccol.VisibleDelegate()));
						if (col.Visible)
							vivCount++;
					}
				}
				// If nothing would be visible, the Neutral column is forced on so the grid never
				// shows no columns.
				if (vivCount == 0)
					DGV_Table.Columns[1].Visible = true;
			}

			IEnumerable<TableRecord> records = TableRecords;
			SortableBindingList<TableRecord> filtered = TableRecords;
			CultureInfo[] cultures = TreeSelection.TranslationCultures;

			// A mismatch between record count and bound rows, or a forced call, requires rebinding
			// even without active filters.
			bool applayFilters = (TableRecords.Count != DGV_Table.RowCount) || forceChange;
			if (settings.FiltersOn && TableRecords.Count > 0)
			{
				// Each filter applies only if set and its column visible; hidden columns never
				// filter rows out.
				if (settings.KeyColumn.HasFilter && settings.KeyColumn.IsVisible)
				{
					records = records.Where(x => settings.KeyColumn.ApplayFilters(x.Key));
					applayFilters = true;
				}

				if (settings.NeutralColumn.HasFilter && settings.NeutralColumn.IsVisible)
				{
					records = records.Where(x => settings.NeutralColumn.ApplayFilters(x.NeutralValue));
					applayFilters = true;
				}

				foreach (CultureInfo item in cultures)
				{
					ColumnSettings st = settings.CultureColumns[item];
					if (st.HasFilter && st.IsVisible)
					{
						// st and item are per-iteration copies, so each Where keeps its own
						// culture's filter.
						records = records.Where(x => st.ApplayFilters(x[item]));
						applayFilters = true;
					}
				}
			}

			// The wide filter is a case-insensitive substring match over visible Key, Neutral and
			// culture columns. "SAVE" becomes "save" and matches key "btnSave.Text" while Key is
			// visible.
			string wideFilter = TSTB_Filter.Text;
			if (!String.IsNullOrEmpty(wideFilter))
			{
				wideFilter = wideFilter.ToLower();
				records = records.Where(x =>
				{
					if (settings.KeyColumn.IsVisible && x.Key != null && x.Key.ToLower().Contains(wideFilter))
						return true;
					if (settings.NeutralColumn.IsVisible && x.NeutralValue != null && x.NeutralValue.ToLower().Contains(wideFilter))
						return true;
					foreach (CultureInfo item in cultures)
					{
						if (settings.CultureColumns[item].IsVisible)
						{
							string t = x[item];
							if (t != null && t.ToLower().Contains(wideFilter))
								return true;
						}
					}
					return false;
				});
				applayFilters = true;
			}

			if (applayFilters)
			{
				// The Where chain is enumerated once here into a new list that becomes both the
				// filtered store and the grid source.
				TableRecordsWithFilters = filtered = new SortableBindingList<TableRecord>(records);
				DGV_Table.DataSource = filtered;
			}
			// Shows the total and how many rows the filters hid: 120 total with 95 shown gives 25,
			// in bold black; zero hidden keeps the normal look.
			L_RowsCount.Text = TableRecords.Count.ToString();
			L_FilteredRowsCount.Text = (TableRecords.Count - filtered.Count).ToString();
			L_FilteredRowsCountL.ForeColor = L_FilteredRowsCount.ForeColor = (TableRecords.Count != filtered.Count) ? Color.Black : L_RowsCount.ForeColor;
			L_FilteredRowsCountL.Font = L_FilteredRowsCount.Font = (TableRecords.Count != filtered.Count) ? new Font(L_FilteredRowsCount.Font, FontStyle.Bold) : new Font(L_FilteredRowsCount.Font, FontStyle.Regular);

			RefreshCharts();
			RefreshRowInfoPanel();
			RefreshMenus();
		}

		#endregion

		#region RowDataViewer

		/// <summary>
		/// Editor pane below the grid. When the text editor is switched off the pane collapses and
		/// nothing else is updated.
		/// </summary>
		private void RefreshRowInfoPanel()
		{

			if (!ApplicationSettings.Instance.EditorOther.ShowTextEditor)
			{
				SC_TranslatePanel.Panel2Collapsed = true;
				return;
			}
			else
			{
				SC_TranslatePanel.Panel2Collapsed = false;
			}

			// With comments shown the pane needs at least 130 pixels and the target box takes one
			// row; without them, 85 pixels and the target box spans three rows.
			if (ApplicationSettings.Instance.EditorOther.ShowCommentEditor)
			{
				SC_TranslatePanel.Panel2MinSize = 130;
				// Moves the splitter up when the pane is shorter than its new minimum.
				if (SC_TranslatePanel.Panel2.Height < SC_TranslatePanel.Panel2MinSize)
					SC_TranslatePanel.SplitterDistance = SC_TranslatePanel.Height - SC_TranslatePanel.Panel2MinSize;
				TLP_Translation.SetRowSpan(P_TargetText, 1);
				L_Caption_Comment.Visible = true;
				P_Comment.Visible = true;
			}
			else
			{
				SC_TranslatePanel.Panel2MinSize = 85;
				L_Caption_Comment.Visible = false;
				P_Comment.Visible = false;
				TLP_Translation.SetRowSpan(P_TargetText, 3);
			}

			// source
			L_Caption_SourceLanguage.Text = CultureHelper.GetDisplayName(SelectedTableSourceCulture);
			TB_SourceText.Text = SelectedTableSourceValue;
			// The source caption looks clickable only with more than one translation culture.
			L_Caption_SourceLanguage.Cursor = TreeSelection.TranslationCultures.Length > 1 ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
			L_Caption_SourceLanguage.Font = TreeSelection.TranslationCultures.Length > 1 ? new Font(L_Caption_SourceLanguage.Font, FontStyle.Underline) : new Font(L_Caption_SourceLanguage.Font, FontStyle.Regular);
			L_Caption_SourceLanguage.ForeColor = TreeSelection.TranslationCultures.Length > 1 ? System.Drawing.Color.DodgerBlue : Color.Black;

			// Target and comment
			CultureInfo culture = SelectedTableCulture;
			TableRecordCulture trc = SelectedTableRecordCulture;
			// Target and comment are editable only in a translation column.
			bool enabled = (culture != null);
			TB_Comment.Enabled = enabled;
			TB_TargetText.Enabled = enabled;
			L_FlagName.Visible = enabled;
			L_Caption_TargetLanguage.Text = culture != null ? CultureHelper.GetDisplayName(culture) : String.Empty;
			if (culture != null)
				TB_TargetText.Culture = culture;
			TB_TargetText.Font = TB_SourceText.Font;
			TB_TargetText.Text = trc != null ? trc.Value : null;
			// Without a per-culture entry the comment box falls back to the neutral comment of the
			// current record.
			TB_Comment.Text = trc != null ? trc.Comment : SelectedTableRecord?.Neutral.Comment;
			bool commentEmpty = string.IsNullOrEmpty(TB_Comment.Text);
			PB_ShowHideComment.Image = commentEmpty ? Properties.Resources.comment_silver_16x16 : Properties.Resources.comment_16x16;

			// A missing entry is shown with the New flag, as the charts count it.
			if (enabled)
				SetFlagStyle(trc != null ? trc.Flag : TranslationFlag.New);
		}

		/// <summary>
		/// Moving the current cell updates the editor and the preview selection.
		/// </summary>
		private void DGV_Table_CurrentCellChanged(object sender, EventArgs e)
		{
			RefreshRowInfoPanel();
			RefreshControlTexts(false);
		}

		/// <summary>
		/// Grid edits refresh the editor first so it shows the new value, then run the common data
		/// refresh.
		/// </summary>
		private void DGV_Table_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			RefreshRowInfoPanel();
			RefreshOnDataChange();
		}

		/// <summary>
		/// Shows the flag's image, display name and colour on the editor's flag label.
		/// </summary>
		private void SetFlagStyle(TranslationFlag flag)
		{
			L_FlagName.Font = new Font(L_FlagName.Font, FontStyle.Regular);
			L_FlagName.Image = StyleHelper.GetFlagImage(flag);
			L_FlagName.Text = "    " + UIMemberDescriptor.Create(flag).DisplayName;
			L_FlagName.ForeColor = StyleHelper.GetFlagColor(flag);
		}

		/// <summary>
		/// Bound to Leave: the edited text is written back to the current cell's culture entry,
		/// asked for with true, then everything refreshes. Outside a translation column nothing is
		/// written.
		/// </summary>
		private void TB_TargetText_LostFocus(object sender, EventArgs e)
		{
			if (!IsSelectedTableValue)
				return;
			var trc = SelectedTableRecord.GetTableRecordCulture(SelectedTableCulture, true);
			if (trc != null)
			{
				trc.Value = TB_TargetText.Text;
				RefreshOnDataChange();
			}
		}

		/// <summary>
		/// Same as the target text, for the comment of the current culture.
		/// </summary>
		private void TB_Comment_LostFocus(object sender, EventArgs e)
		{
			if (!IsSelectedTableValue)
				return;
			var trc = SelectedTableRecord.GetTableRecordCulture(SelectedTableCulture, true);
			if (trc != null)
			{
				trc.Comment = TB_Comment.Text;
				RefreshOnDataChange();
			}
		}

		private void PB_ShowHideComment_Click(object sender, EventArgs e)
		{
			// Toggles the comment editor, saves, and relays out the pane.
			ApplicationSettings.Instance.EditorOther.ShowCommentEditor = !ApplicationSettings.Instance.EditorOther.ShowCommentEditor;
			ApplicationSettings.Save();

			RefreshRowInfoPanel();
		}

		/// <summary>
		/// Builds a flag menu each time, opened at the flag label's top-left corner; only in a
		/// translation column.
		/// </summary>
		private void PB_Flag_Click(object sender, EventArgs e)
		{
			if (!IsSelectedTableValue)
				return;
			ToolStripDropDownMenu menu = new ToolStripDropDownMenu();
			foreach (TranslationFlag item in System.Enum.GetValues(typeof(TranslationFlag)))
			{
				ToolStripItem menuItem = menu.Items.Add(UIMemberDescriptor.Create(item).DisplayName, StyleHelper.GetFlagImage(item), PB_Flag_MenuItem_Click);
				menuItem.Tag = item;
				menuItem.ForeColor = StyleHelper.GetFlagColor(item);
			}
			menu.Show(L_FlagName, 0, 0);
		}

		private void PB_Flag_MenuItem_Click(object sender, EventArgs e)
		{
			ToolStripItem menuItem = sender as ToolStripItem;
			// Only items that carry a TranslationFlag in their Tag are handled.
			if (menuItem == null || !(menuItem.Tag is TranslationFlag))
				return;
			if (!IsSelectedTableValue)
				return;
			TableRecordCulture trc = SelectedTableRecord.GetTableRecordCulture(SelectedTableCulture, true);
			if (trc != null)
			{
				trc.Flag = (TranslationFlag)menuItem.Tag;
				SetFlagStyle(trc.Flag);
				RefreshOnDataChange();
			}
		}

		/// <summary>
		/// Needs at least three cultures in the selection. It lists all except the current target
		/// and marks the current source: with three cultures and target "de", two items appear.
		/// </summary>
		private void L_Caption_SourceLanguage_Click(object sender, EventArgs e)
		{
			if (TreeSelection.AllCultures.Length < 3)
				return;
			ToolStripDropDownMenu menu = new ToolStripDropDownMenu();
			foreach (CultureInfo item in TreeSelection.AllCultures)
			{
				if (!CultureHelper.Equals(SelectedTableCulture, item))
				{
					ToolStripItem menuItem = menu.Items.Add(CultureHelper.GetDisplayName(item));
					menuItem.Image = CultureHelper.Equals(SelectedTableSourceCulture, item) ? Properties.Resources.flag_blue_icon.ToBitmap() : null;
					menuItem.Tag = item;
					menuItem.Click += L_Caption_SourceLanguage_MenuItem_Click;
				}
			}
			menu.Show(L_Caption_SourceLanguage, 0, 0);
		}

		/// <summary>
		/// Stores the chosen source culture and redraws the editor; the getter still hides it when
		/// it equals the target.
		/// </summary>
		private void L_Caption_SourceLanguage_MenuItem_Click(object sender, EventArgs e)
		{
			if (!(sender is ToolStripItem))
				return;

			SelectedTableSourceCulture = ((ToolStripItem)sender).Tag as CultureInfo;
			RefreshRowInfoPanel();
		}
		#endregion

		#region TableCharts
		/// <summary>
		/// Pie charts over the filtered rows for each visible translation culture in display-name
		/// order. Missing entries count as New and empty; otherwise the entry's flag counts, and
		/// its value counts as empty or translated.
		/// </summary>
		void RefreshCharts()
		{
			ChartsSettings settings = ApplicationSettings.Instance.ChartsSettings;
			bool showCharts = StyleHelper.ChartsSupported && (settings.ShowFlagCharts || settings.ShowTranslationProgressCharts);
			P_MainFooter.Visible = showCharts;
			if (!showCharts)
				return;

			ListViewSettings lvSettings = ApplicationSettings.Instance.ListView;

			List<Control> charts = new List<Control>();

			int totalEmpty = 0;
			int totalTranslated = 0;
			// Arrays indexed by (int)flag, which requires TranslationFlag values to run from 0 to
			// the count minus one.
			int[] totalFlags = new int[Enum.GetValues(typeof(TranslationFlag)).Length];

			string[] flagNames = Enum.GetValues(typeof(TranslationFlag)).Cast<object>().Select(x => UIMemberDescriptor.Create(x).DisplayName).ToArray();
			string[] emptyX = new string[] {Names.Empty, Names.Translated};

			foreach (CultureInfo culture in TreeSelection.TranslationCultures.OrderBy(x => CultureHelper.GetDisplayName(x)))
			{
				if (lvSettings.CultureColumns[culture].IsVisible)
				{
					int empty = 0;
					int translated = 0;
					int[] flags = new int[Enum.GetValues(typeof(TranslationFlag)).Length];
					foreach (TableRecord record in TableRecordsWithFilters)
					{
						TableRecordCulture trc = record.GetTableRecordCulture(culture, false);
						if (trc == null)
						{
							flags[(int)TranslationFlag.New]++;
							empty++;
						}
						else
						{
							flags[(int)trc.Flag]++;
							if (String.IsNullOrEmpty(trc.Value))
								empty++;
							else
								translated++;
						}
					}

					if (settings.ShowTranslationProgressCharts)
						charts.Add(GetOrCreateChart("empty_" + culture.Name.Replace("-", "_"), CultureHelper.GetDisplayName(culture), new int[] { empty, translated }, emptyX));
					if (settings.ShowFlagCharts)
						charts.Add(GetOrCreateChart("flags_" + culture.Name.Replace("-", "_"), String.Format("{0} - {1}", Names.Status, CultureHelper.GetDisplayName(culture)), flags, flagNames));

					for (int i = 0; i < totalFlags.Length; i++)
						totalFlags[i] += flags[i];
					totalEmpty += empty;
					totalTranslated += translated;
				}
			}

			// Totals are added when there is more than one culture's worth: more than two charts,
			// or exactly two with only one chart kind on. Both inserts go to position 0, so
			// "empty_all" ends up before "flags_all".
			if ((charts.Count > 2) || (charts.Count == 2 && settings.ShowFlagCharts != settings.ShowTranslationProgressCharts))
			{
				if (settings.ShowFlagCharts)
					charts.Insert(0, GetOrCreateChart("flags_all", String.Format("{0} - {1}", Names.Status, Names.All), totalFlags, flagNames));
				if (settings.ShowTranslationProgressCharts)
					charts.Insert(0, GetOrCreateChart("empty_all", Names.All, new int[] { totalEmpty, totalTranslated }, emptyX));


			}

			// Removes charts from earlier refreshes that are not needed now, walking backwards so
			// indices stay valid.
			for (int i = TLP_Charts.Controls.Count - 1; i >= 0; i--)
			{
				if (!charts.Contains(TLP_Charts.Controls[i]))
					TLP_Charts.Controls.RemoveAt(i);
			}
			// One column per chart in list order; styles are added only for indices that have none
			// yet.
			TLP_Charts.ColumnCount = charts.Count;
			for (int i = 0; i < charts.Count; i++)
			{
				TLP_Charts.SetRow(charts[i], 0);
				TLP_Charts.SetColumn(charts[i], i);
				if (i >= TLP_Charts.ColumnStyles.Count)
					TLP_Charts.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, charts[i].Width));
			}

			P_ChartsInner.Visible = charts.Count > 0;
			L_NoChartsInfo.Visible = charts.Count == 0;
		}

		/// <summary>
		/// Reuses the chart whose Name matches and creates a pie chart otherwise. A two-value
		/// series gets the progress palette, any other the flag palette. Data is rebound on every
		/// call, so reused charts show current counts.
		/// </summary>
		System.Windows.Forms.DataVisualization.Charting.Chart GetOrCreateChart(string name, string title, int[] yval, string[] xval)
		{
			System.Windows.Forms.DataVisualization.Charting.Chart chart = null;
			int index = TLP_Charts.Controls.IndexOfKey(name);
			if (index != -1)
			{
				Control ctrl = TLP_Charts.Controls[index];
				if (ctrl is System.Windows.Forms.DataVisualization.Charting.Chart)
					chart = (System.Windows.Forms.DataVisualization.Charting.Chart)ctrl;
			}
			if (chart == null)
			{
				chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
				chart.Name = name;
				chart.Dock = DockStyle.Left;
				chart.Width = 270;
				chart.Margin = new Padding(5);
				chart.BorderlineColor = Color.Silver;
				chart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
				chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
				chart.PaletteCustomColors = yval.Length == 2 ? StyleHelper.ChartPallete : StyleHelper.GetFlagChartPallete();

				System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();

				chartArea.Name = "A";
				chart.ChartAreas.Add(chartArea);

				System.Windows.Forms.DataVisualization.Charting.Series dataSeries = chart.Series.Add("A");
				dataSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
				System.Windows.Forms.DataVisualization.Charting.Legend legend = chart.Legends.Add("A");
				legend.Font = new Font("Verdana", 7);
				legend.MaximumAutoSize = 60;
				legend.CellColumns.Add(new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn { ColumnType = System.Windows.Forms.DataVisualization.Charting.LegendCellColumnType.SeriesSymbol });
				// "#LEGENDTEXT" and "#VAL" are chart keywords for each point's name and value, so
				// the legend lists the counts.
				legend.CellColumns.Add(new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn { ColumnType = System.Windows.Forms.DataVisualization.Charting.LegendCellColumnType.Text, Alignment = ContentAlignment.MiddleLeft, Text = "#LEGENDTEXT", Font = legend.Font });
				legend.CellColumns.Add(new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn { ColumnType = System.Windows.Forms.DataVisualization.Charting.LegendCellColumnType.Text, Alignment = ContentAlignment.MiddleLeft, Text = "#VAL", Font = legend.Font });

				chart.Titles.Add("A").Text = title;

				TLP_Charts.Controls.Add(chart);
			}

			System.Windows.Forms.DataVisualization.Charting.Series s = chart.Series[0];
			s.Points.DataBindXY(xval, new System.Collections.IEnumerable[] { yval });
			// Slice labels are disabled; the values appear only in the legend.
			s["PieLabelStyle"] = "Disabled";
			return chart;
		}
		#endregion

		#region Designer

		/// <summary>
		/// Disposes designer components, then the page.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout. Grid edit start on enter and full-row selection come from here,
		/// and the tree, toolbar, grid and editor events are bound to this page's handlers. Text
		/// and comment editors save on Leave.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizationPage));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.SC_TranslatePanel = new System.Windows.Forms.SplitContainer();
			this.P_TablePanel = new TBS.Controls.ColorPanel();
			this.DGV_Table = new LocalizationPage.MyDataGridView();
			this.TLP_Translation = new System.Windows.Forms.TableLayoutPanel();
			this.L_Caption_Comment = new System.Windows.Forms.Label();
			this.P_Comment = new TBS.Controls.ColorPanel();
			this.TB_Comment = new System.Windows.Forms.TextBox();
			this.L_Caption_SourceLanguage = new System.Windows.Forms.Label();
			this.P_TargetText = new TBS.Controls.ColorPanel();
			this.TB_TargetText = new LSACreator.Forms.Controls.SpellCheckTextBox();
			this.P_SourceText = new TBS.Controls.ColorPanel();
			this.TB_SourceText = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.L_Caption_TargetLanguage = new System.Windows.Forms.Label();
			this.PB_ShowHideComment = new System.Windows.Forms.PictureBox();
			this.L_FlagName = new System.Windows.Forms.Label();
			this.SC_Main = new System.Windows.Forms.SplitContainer();
			this.colorPanel3 = new TBS.Controls.ColorPanel();
			this.TV_Tree = new LocalizationPage.MyTreeView();
			this.SC_Body = new System.Windows.Forms.SplitContainer();
			this.P_Body = new TBS.Controls.ColorPanel();
			this.SC_View = new System.Windows.Forms.SplitContainer();
			this.P_ControlHost = new TBS.Controls.ColorPanel();
			this.P_ContentMain = new System.Windows.Forms.Panel();
			this.P_Translate = new TBS.Controls.ColorPanel();
			this.P_TableInfo = new TBS.Controls.ColorPanel();
			this.P_FilteredRowsCount = new TBS.Controls.ColorPanel();
			this.L_FilteredRowsCount = new System.Windows.Forms.Label();
			this.L_FilteredRowsCountL = new System.Windows.Forms.Label();
			this.P_RowsCount = new TBS.Controls.ColorPanel();
			this.L_RowsCount = new System.Windows.Forms.Label();
			this.L_RowsCountL = new System.Windows.Forms.Label();
			this.P_ContentMenu = new System.Windows.Forms.Panel();
			this.P_LocalizationMenu = new TBS.Controls.ColorPanel();
			this.TS_LocationMenu = new System.Windows.Forms.ToolStrip();
			this.TSB_Save = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.TSB_Undo = new System.Windows.Forms.ToolStripButton();
			this.TSB_Redo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.TSB_ColumnSettings = new System.Windows.Forms.ToolStripButton();
			this.TSB_FilterOnOff = new System.Windows.Forms.ToolStripButton();
			this.TSTB_Filter = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.TSB_ShowFlagIconColumn = new System.Windows.Forms.ToolStripButton();
			this.TSB_ShowFlagNameColumn = new System.Windows.Forms.ToolStripButton();
			this.TSB_ShowCommentIconColumn = new System.Windows.Forms.ToolStripButton();
			this.TSB_ShowCommentColumn = new System.Windows.Forms.ToolStripButton();
			this.TSB_ShowNeutralCommentIconColumn = new System.Windows.Forms.ToolStripButton();
			this.TSB_ShowNeutralCommentColumn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.TSB_ZoomIn = new System.Windows.Forms.ToolStripButton();
			this.TSB_ZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.TSB_ExportListToTxtDictionary = new System.Windows.Forms.ToolStripButton();
			this.TSB_ExportListToExcel = new System.Windows.Forms.ToolStripButton();
			this.TSB_ImportListFromExcel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.TSB_TranslateListUsingTxtDictionary = new System.Windows.Forms.ToolStripButton();
			this.TSB_TranslateListUsingGoogleTranslate = new System.Windows.Forms.ToolStripButton();
			this.TSSB_TranslateListUsingPluginTranslators = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.TSSB_ChangeFlagToAllRecords = new System.Windows.Forms.ToolStripSplitButton();
			this.TS_Tools = new System.Windows.Forms.ToolStrip();
			this.TSB_ShowTranslationProgressCharts = new System.Windows.Forms.ToolStripButton();
			this.TSB_ShowFlagCharts = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.TSB_ShowDialogDesigner = new System.Windows.Forms.ToolStripButton();
			this.TSB_ShowTextEditor = new System.Windows.Forms.ToolStripButton();
			this.P_Statisctic = new TBS.Controls.ColorPanel();
			this.P_MainFooter = new System.Windows.Forms.Panel();
			this.P_Charts = new TBS.Controls.ColorPanel();
			this.L_NoChartsInfo = new System.Windows.Forms.Label();
			this.P_ChartsInner = new System.Windows.Forms.Panel();
			this.TLP_Charts = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.SC_TranslatePanel)).BeginInit();
			this.SC_TranslatePanel.Panel1.SuspendLayout();
			this.SC_TranslatePanel.Panel2.SuspendLayout();
			this.SC_TranslatePanel.SuspendLayout();
			this.P_TablePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGV_Table)).BeginInit();
			this.TLP_Translation.SuspendLayout();
			this.P_Comment.SuspendLayout();
			this.P_TargetText.SuspendLayout();
			this.P_SourceText.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PB_ShowHideComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SC_Main)).BeginInit();
			this.SC_Main.Panel1.SuspendLayout();
			this.SC_Main.Panel2.SuspendLayout();
			this.SC_Main.SuspendLayout();
			this.colorPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SC_Body)).BeginInit();
			this.SC_Body.SuspendLayout();
			this.P_Body.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SC_View)).BeginInit();
			this.SC_View.Panel1.SuspendLayout();
			this.SC_View.Panel2.SuspendLayout();
			this.SC_View.SuspendLayout();
			this.P_ContentMain.SuspendLayout();
			this.P_Translate.SuspendLayout();
			this.P_TableInfo.SuspendLayout();
			this.P_FilteredRowsCount.SuspendLayout();
			this.P_RowsCount.SuspendLayout();
			this.P_ContentMenu.SuspendLayout();
			this.P_LocalizationMenu.SuspendLayout();
			this.TS_LocationMenu.SuspendLayout();
			this.TS_Tools.SuspendLayout();
			this.P_MainFooter.SuspendLayout();
			this.P_Charts.SuspendLayout();
			this.P_ChartsInner.SuspendLayout();
			this.SuspendLayout();
			// 
			// SC_TranslatePanel
			// 
			resources.ApplyResources(this.SC_TranslatePanel, "SC_TranslatePanel");
			this.SC_TranslatePanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.SC_TranslatePanel.Name = "SC_TranslatePanel";
			this.SC_TranslatePanel.Panel1.Controls.Add(this.P_TablePanel);
			this.SC_TranslatePanel.Panel2.Controls.Add(this.TLP_Translation);
			resources.ApplyResources(this.SC_TranslatePanel.Panel2, "SC_TranslatePanel.Panel2");
			this.SC_TranslatePanel.TabStop = false;
			// 
			// P_TablePanel
			// 
			this.P_TablePanel.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Bottom;
			this.P_TablePanel.Controls.Add(this.DGV_Table);
			resources.ApplyResources(this.P_TablePanel, "P_TablePanel");
			this.P_TablePanel.Name = "P_TablePanel";
			this.P_TablePanel.ShowBorder = true;
			// 
			// DGV_Table
			// 
			this.DGV_Table.AllowUserToAddRows = false;
			this.DGV_Table.AllowUserToDeleteRows = false;
			this.DGV_Table.AllowUserToResizeRows = false;
			this.DGV_Table.BackgroundColor = System.Drawing.Color.White;
			this.DGV_Table.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DGV_Table.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.DGV_Table.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.DGV_Table, "DGV_Table");
			this.DGV_Table.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.DGV_Table.GridColor = System.Drawing.Color.FromArgb(202, 203, 211);
			this.DGV_Table.MultiSelect = false;
			this.DGV_Table.Name = "DGV_Table";
			this.DGV_Table.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DGV_Table.RowHeadersVisible = false;
			this.DGV_Table.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(226, 234, 253);
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			this.DGV_Table.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.DGV_Table.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGV_Table.VirtualMode = true;
			this.DGV_Table.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Table_CellValueChanged);
			this.DGV_Table.CurrentCellChanged += new System.EventHandler(this.DGV_Table_CurrentCellChanged);
			// 
			// TLP_Translation
			// 
			resources.ApplyResources(this.TLP_Translation, "TLP_Translation");
			this.TLP_Translation.Controls.Add(this.L_Caption_Comment, 2, 2);
			this.TLP_Translation.Controls.Add(this.P_Comment, 2, 3);
			this.TLP_Translation.Controls.Add(this.L_Caption_SourceLanguage, 0, 0);
			this.TLP_Translation.Controls.Add(this.P_TargetText, 2, 1);
			this.TLP_Translation.Controls.Add(this.P_SourceText, 0, 1);
			this.TLP_Translation.Controls.Add(this.panel1, 2, 0);
			this.TLP_Translation.Name = "TLP_Translation";
			// 
			// L_Caption_Comment
			// 
			resources.ApplyResources(this.L_Caption_Comment, "L_Caption_Comment");
			this.L_Caption_Comment.Name = "L_Caption_Comment";
			// 
			// P_Comment
			// 
			this.P_Comment.Controls.Add(this.TB_Comment);
			resources.ApplyResources(this.P_Comment, "P_Comment");
			this.P_Comment.Name = "P_Comment";
			this.P_Comment.ShowBorder = true;
			// 
			// TB_Comment
			// 
			this.TB_Comment.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.TB_Comment, "TB_Comment");
			this.TB_Comment.Name = "TB_Comment";
			this.TB_Comment.TabStop = false;
			this.TB_Comment.Leave += new System.EventHandler(this.TB_Comment_LostFocus);
			// 
			// L_Caption_SourceLanguage
			// 
			this.L_Caption_SourceLanguage.AutoEllipsis = true;
			resources.ApplyResources(this.L_Caption_SourceLanguage, "L_Caption_SourceLanguage");
			this.L_Caption_SourceLanguage.Name = "L_Caption_SourceLanguage";
			this.L_Caption_SourceLanguage.Click += new System.EventHandler(this.L_Caption_SourceLanguage_Click);
			// 
			// P_TargetText
			// 
			this.P_TargetText.Controls.Add(this.TB_TargetText);
			resources.ApplyResources(this.P_TargetText, "P_TargetText");
			this.P_TargetText.Name = "P_TargetText";
			this.P_TargetText.ShowBorder = true;
			// 
			// TB_TargetText
			// 
			this.TB_TargetText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.TB_TargetText, "TB_TargetText");
			this.TB_TargetText.Name = "TB_TargetText";
			this.TB_TargetText.TabStop = false;
			this.TB_TargetText.Leave += new System.EventHandler(this.TB_TargetText_LostFocus);
			// 
			// P_SourceText
			// 
			this.P_SourceText.Controls.Add(this.TB_SourceText);
			resources.ApplyResources(this.P_SourceText, "P_SourceText");
			this.P_SourceText.Name = "P_SourceText";
			this.TLP_Translation.SetRowSpan(this.P_SourceText, 3);
			this.P_SourceText.ShowBorder = true;
			// 
			// TB_SourceText
			// 
			this.TB_SourceText.BackColor = System.Drawing.Color.White;
			this.TB_SourceText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.TB_SourceText, "TB_SourceText");
			this.TB_SourceText.Name = "TB_SourceText";
			this.TB_SourceText.ReadOnly = true;
			this.TB_SourceText.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.L_Caption_TargetLanguage);
			this.panel1.Controls.Add(this.PB_ShowHideComment);
			this.panel1.Controls.Add(this.L_FlagName);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// L_Caption_TargetLanguage
			// 
			this.L_Caption_TargetLanguage.AutoEllipsis = true;
			resources.ApplyResources(this.L_Caption_TargetLanguage, "L_Caption_TargetLanguage");
			this.L_Caption_TargetLanguage.Name = "L_Caption_TargetLanguage";
			// 
			// PB_ShowHideComment
			// 
			this.PB_ShowHideComment.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.PB_ShowHideComment, "PB_ShowHideComment");
			this.PB_ShowHideComment.Image = Properties.Resources.comment_silver_16x16;
			this.PB_ShowHideComment.Name = "PB_ShowHideComment";
			this.PB_ShowHideComment.TabStop = false;
			this.PB_ShowHideComment.Click += new System.EventHandler(this.PB_ShowHideComment_Click);
			// 
			// L_FlagName
			// 
			resources.ApplyResources(this.L_FlagName, "L_FlagName");
			this.L_FlagName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.L_FlagName.ForeColor = System.Drawing.Color.DodgerBlue;
			this.L_FlagName.Image = Properties.Resources.flag_silver_16x16;
			this.L_FlagName.Name = "L_FlagName";
			this.L_FlagName.Click += new System.EventHandler(this.PB_Flag_Click);
			// 
			// SC_Main
			// 
			resources.ApplyResources(this.SC_Main, "SC_Main");
			this.SC_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.SC_Main.Name = "SC_Main";
			this.SC_Main.Panel1.Controls.Add(this.colorPanel3);
			this.SC_Main.Panel1.Controls.Add(this.SC_Body);
			this.SC_Main.Panel2.Controls.Add(this.P_Body);
			resources.ApplyResources(this.SC_Main.Panel2, "SC_Main.Panel2");
			// 
			// colorPanel3
			// 
			this.colorPanel3.Controls.Add(this.TV_Tree);
			resources.ApplyResources(this.colorPanel3, "colorPanel3");
			this.colorPanel3.Name = "colorPanel3";
			this.colorPanel3.ShowBorder = true;
			// 
			// TV_Tree
			// 
			this.TV_Tree.AllowDrop = true;
			this.TV_Tree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.TV_Tree, "TV_Tree");
			this.TV_Tree.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.TV_Tree.LineColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.TV_Tree.Name = "TV_Tree";
			this.TV_Tree.Sorted = true;
			this.TV_Tree.TabStop = false;
			this.TV_Tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_Tree_AfterSelect);
			this.TV_Tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.TV_Tree_DragDrop);
			this.TV_Tree.DragEnter += new System.Windows.Forms.DragEventHandler(this.TV_Tree_DragEnter);
			// 
			// SC_Body
			// 
			resources.ApplyResources(this.SC_Body, "SC_Body");
			this.SC_Body.Name = "SC_Body";
			this.SC_Body.TabStop = false;
			// 
			// P_Body
			// 
			this.P_Body.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.None;
			this.P_Body.Controls.Add(this.SC_View);
			resources.ApplyResources(this.P_Body, "P_Body");
			this.P_Body.Name = "P_Body";
			this.P_Body.ShowBorder = false;
			// 
			// SC_View
			// 
			resources.ApplyResources(this.SC_View, "SC_View");
			this.SC_View.Name = "SC_View";
			this.SC_View.Panel1.Controls.Add(this.P_ControlHost);
			this.SC_View.Panel2.Controls.Add(this.P_ContentMain);
			// 
			// P_ControlHost
			// 
			resources.ApplyResources(this.P_ControlHost, "P_ControlHost");
			this.P_ControlHost.Name = "P_ControlHost";
			this.P_ControlHost.ShowBorder = true;
			// 
			// P_ContentMain
			// 
			this.P_ContentMain.Controls.Add(this.P_Translate);
			this.P_ContentMain.Controls.Add(this.P_ContentMenu);
			this.P_ContentMain.Controls.Add(this.P_Statisctic);
			resources.ApplyResources(this.P_ContentMain, "P_ContentMain");
			this.P_ContentMain.Name = "P_ContentMain";
			// 
			// P_Translate
			// 
			this.P_Translate.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
			this.P_Translate.Controls.Add(this.SC_TranslatePanel);
			this.P_Translate.Controls.Add(this.P_TableInfo);
			resources.ApplyResources(this.P_Translate, "P_Translate");
			this.P_Translate.Name = "P_Translate";
			this.P_Translate.ShowBorder = true;
			// 
			// P_TableInfo
			// 
			this.P_TableInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.P_TableInfo.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Top;
			this.P_TableInfo.Controls.Add(this.P_FilteredRowsCount);
			this.P_TableInfo.Controls.Add(this.P_RowsCount);
			resources.ApplyResources(this.P_TableInfo, "P_TableInfo");
			this.P_TableInfo.Name = "P_TableInfo";
			this.P_TableInfo.ShowBorder = true;
			// 
			// P_FilteredRowsCount
			// 
			resources.ApplyResources(this.P_FilteredRowsCount, "P_FilteredRowsCount");
			this.P_FilteredRowsCount.BackColor = System.Drawing.Color.WhiteSmoke;
			this.P_FilteredRowsCount.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Right;
			this.P_FilteredRowsCount.Controls.Add(this.L_FilteredRowsCount);
			this.P_FilteredRowsCount.Controls.Add(this.L_FilteredRowsCountL);
			this.P_FilteredRowsCount.Name = "P_FilteredRowsCount";
			this.P_FilteredRowsCount.ShowBorder = true;
			// 
			// L_FilteredRowsCount
			// 
			resources.ApplyResources(this.L_FilteredRowsCount, "L_FilteredRowsCount");
			this.L_FilteredRowsCount.ForeColor = System.Drawing.Color.DimGray;
			this.L_FilteredRowsCount.Name = "L_FilteredRowsCount";
			// 
			// L_FilteredRowsCountL
			// 
			resources.ApplyResources(this.L_FilteredRowsCountL, "L_FilteredRowsCountL");
			this.L_FilteredRowsCountL.ForeColor = System.Drawing.Color.DimGray;
			this.L_FilteredRowsCountL.Name = "L_FilteredRowsCountL";
			// 
			// P_RowsCount
			// 
			resources.ApplyResources(this.P_RowsCount, "P_RowsCount");
			this.P_RowsCount.BackColor = System.Drawing.Color.WhiteSmoke;
			this.P_RowsCount.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Right;
			this.P_RowsCount.Controls.Add(this.L_RowsCount);
			this.P_RowsCount.Controls.Add(this.L_RowsCountL);
			this.P_RowsCount.Name = "P_RowsCount";
			this.P_RowsCount.ShowBorder = true;
			// 
			// L_RowsCount
			// 
			resources.ApplyResources(this.L_RowsCount, "L_RowsCount");
			this.L_RowsCount.ForeColor = System.Drawing.Color.DimGray;
			this.L_RowsCount.Name = "L_RowsCount";
			// 
			// L_RowsCountL
			// 
			resources.ApplyResources(this.L_RowsCountL, "L_RowsCountL");
			this.L_RowsCountL.ForeColor = System.Drawing.Color.DimGray;
			this.L_RowsCountL.Name = "L_RowsCountL";
			// 
			// P_ContentMenu
			// 
			this.P_ContentMenu.Controls.Add(this.P_LocalizationMenu);
			resources.ApplyResources(this.P_ContentMenu, "P_ContentMenu");
			this.P_ContentMenu.Name = "P_ContentMenu";
			// 
			// P_LocalizationMenu
			// 
			this.P_LocalizationMenu.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
			this.P_LocalizationMenu.Controls.Add(this.TS_LocationMenu);
			this.P_LocalizationMenu.Controls.Add(this.TS_Tools);
			resources.ApplyResources(this.P_LocalizationMenu, "P_LocalizationMenu");
			this.P_LocalizationMenu.Name = "P_LocalizationMenu";
			this.P_LocalizationMenu.ShowBorder = true;
			// 
			// TS_LocationMenu
			// 
			this.TS_LocationMenu.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
			resources.ApplyResources(this.TS_LocationMenu, "TS_LocationMenu");
			this.TS_LocationMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.TS_LocationMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.TSB_Save,
			this.toolStripSeparator,
			this.TSB_Undo,
			this.TSB_Redo,
			this.toolStripSeparator1,
			this.TSB_ColumnSettings,
			this.TSB_FilterOnOff,
			this.TSTB_Filter,
			this.toolStripSeparator2,
			this.TSB_ShowFlagIconColumn,
			this.TSB_ShowFlagNameColumn,
			this.TSB_ShowCommentIconColumn,
			this.TSB_ShowCommentColumn,
			this.TSB_ShowNeutralCommentIconColumn,
			this.TSB_ShowNeutralCommentColumn,
			this.toolStripSeparator3,
			this.TSB_ZoomIn,
			this.TSB_ZoomOut,
			this.toolStripSeparator4,
			this.TSB_ExportListToTxtDictionary,
			this.TSB_ExportListToExcel,
			this.TSB_ImportListFromExcel,
			this.toolStripSeparator5,
			this.TSB_TranslateListUsingTxtDictionary,
			this.TSB_TranslateListUsingGoogleTranslate,
			this.TSSB_TranslateListUsingPluginTranslators,
			this.toolStripSeparator6,
			this.TSSB_ChangeFlagToAllRecords});
			this.TS_LocationMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.TS_LocationMenu.Name = "TS_LocationMenu";
			this.TS_LocationMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// TSB_Save
			// 
			this.TSB_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.TSB_Save, "TSB_Save");
			this.TSB_Save.Name = "TSB_Save";
			this.TSB_Save.Click += new System.EventHandler(this.TSB_Save_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
			// 
			// TSB_Undo
			// 
			this.TSB_Undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.TSB_Undo, "TSB_Undo");
			this.TSB_Undo.Name = "TSB_Undo";
			this.TSB_Undo.Click += new System.EventHandler(this.TSB_UndoClick);
			// 
			// TSB_Redo
			// 
			this.TSB_Redo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.TSB_Redo, "TSB_Redo");
			this.TSB_Redo.Name = "TSB_Redo";
			this.TSB_Redo.Click += new System.EventHandler(this.TSB_RedoClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// TSB_ColumnSettings
			// 
			this.TSB_ColumnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ColumnSettings.Image = Properties.Resources.column_16x16;
			resources.ApplyResources(this.TSB_ColumnSettings, "TSB_ColumnSettings");
			this.TSB_ColumnSettings.Name = "TSB_ColumnSettings";
			this.TSB_ColumnSettings.Click += new System.EventHandler(this.TSB_ColumnSettings_Click);
			// 
			// TSB_FilterOnOff
			// 
			this.TSB_FilterOnOff.Checked = true;
			this.TSB_FilterOnOff.CheckOnClick = true;
			this.TSB_FilterOnOff.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TSB_FilterOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_FilterOnOff.Image = Properties.Resources.list_filter_16x16;
			resources.ApplyResources(this.TSB_FilterOnOff, "TSB_FilterOnOff");
			this.TSB_FilterOnOff.Name = "TSB_FilterOnOff";
			this.TSB_FilterOnOff.CheckedChanged += new System.EventHandler(this.TSB_FilterOnOff_CheckedChanged);
			// 
			// TSTB_Filter
			// 
			this.TSTB_Filter.ForeColor = System.Drawing.Color.DimGray;
			this.TSTB_Filter.Name = "TSTB_Filter";
			resources.ApplyResources(this.TSTB_Filter, "TSTB_Filter");
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// TSB_ShowFlagIconColumn
			// 
			this.TSB_ShowFlagIconColumn.CheckOnClick = true;
			this.TSB_ShowFlagIconColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowFlagIconColumn.Image = Properties.Resources.flag_column_icon_16x16;
			resources.ApplyResources(this.TSB_ShowFlagIconColumn, "TSB_ShowFlagIconColumn");
			this.TSB_ShowFlagIconColumn.Name = "TSB_ShowFlagIconColumn";
			this.TSB_ShowFlagIconColumn.CheckedChanged += new System.EventHandler(this.TSB_ShowFlagIconColumn_CheckedChanged);
			// 
			// TSB_ShowFlagNameColumn
			// 
			this.TSB_ShowFlagNameColumn.CheckOnClick = true;
			this.TSB_ShowFlagNameColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowFlagNameColumn.Image = Properties.Resources.flag_column_with_text_16x16;
			resources.ApplyResources(this.TSB_ShowFlagNameColumn, "TSB_ShowFlagNameColumn");
			this.TSB_ShowFlagNameColumn.Name = "TSB_ShowFlagNameColumn";
			this.TSB_ShowFlagNameColumn.CheckedChanged += new System.EventHandler(this.TSB_ShowFlagNameColumn_CheckedChanged);
			// 
			// TSB_ShowCommentIconColumn
			// 
			this.TSB_ShowCommentIconColumn.CheckOnClick = true;
			this.TSB_ShowCommentIconColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowCommentIconColumn.Image = Properties.Resources.comment_column_icon_16x16;
			resources.ApplyResources(this.TSB_ShowCommentIconColumn, "TSB_ShowCommentIconColumn");
			this.TSB_ShowCommentIconColumn.Name = "TSB_ShowCommentIconColumn";
			this.TSB_ShowCommentIconColumn.CheckedChanged += new System.EventHandler(this.TSB_ShowCommentIconColumn_CheckedChanged);
			// 
			// TSB_ShowCommentColumn
			// 
			this.TSB_ShowCommentColumn.CheckOnClick = true;
			this.TSB_ShowCommentColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowCommentColumn.Image = Properties.Resources.comment_column_with_text_16x16;
			resources.ApplyResources(this.TSB_ShowCommentColumn, "TSB_ShowCommentColumn");
			this.TSB_ShowCommentColumn.Name = "TSB_ShowCommentColumn";
			this.TSB_ShowCommentColumn.CheckedChanged += new System.EventHandler(this.TSB_ShowCommentColumn_CheckedChanged);
			// 
			// TSB_ShowNeutralCommentIconColumn
			// 
			this.TSB_ShowNeutralCommentIconColumn.CheckOnClick = true;
			this.TSB_ShowNeutralCommentIconColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowNeutralCommentIconColumn.Image = Properties.Resources.comment_neutral_column_icon_16x16;
			this.TSB_ShowNeutralCommentIconColumn.Name = "TSB_ShowNeutralCommentIconColumn";
			resources.ApplyResources(this.TSB_ShowNeutralCommentIconColumn, "TSB_ShowNeutralCommentIconColumn");
			this.TSB_ShowNeutralCommentIconColumn.CheckedChanged += new System.EventHandler(this.TSB_ShowNeutralCommentIconColumn_CheckedChanged);
			// 
			// TSB_ShowNeutralCommentColumn
			// 
			this.TSB_ShowNeutralCommentColumn.CheckOnClick = true;
			this.TSB_ShowNeutralCommentColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowNeutralCommentColumn.Image = Properties.Resources.comment_neutral_column_with_text_16x16;
			this.TSB_ShowNeutralCommentColumn.Name = "TSB_ShowNeutralCommentColumn";
			resources.ApplyResources(this.TSB_ShowNeutralCommentColumn, "TSB_ShowNeutralCommentColumn");
			this.TSB_ShowNeutralCommentColumn.CheckedChanged += new System.EventHandler(this.TSB_ShowNeutralCommentColumn_CheckedChanged);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// TSB_ZoomIn
			// 
			this.TSB_ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ZoomIn.Image = Properties.Resources.zoom_in_16x16;
			resources.ApplyResources(this.TSB_ZoomIn, "TSB_ZoomIn");
			this.TSB_ZoomIn.Name = "TSB_ZoomIn";
			this.TSB_ZoomIn.Click += new System.EventHandler(this.TSB_ZoomIn_Click);
			// 
			// TSB_ZoomOut
			// 
			this.TSB_ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ZoomOut.Image = Properties.Resources.zoom_out_16x16;
			resources.ApplyResources(this.TSB_ZoomOut, "TSB_ZoomOut");
			this.TSB_ZoomOut.Name = "TSB_ZoomOut";
			this.TSB_ZoomOut.Click += new System.EventHandler(this.TSB_ZoomOut_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// TSB_ExportListToTxtDictionary
			// 
			this.TSB_ExportListToTxtDictionary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ExportListToTxtDictionary.Image = Properties.Resources.export_txt_16x16;
			resources.ApplyResources(this.TSB_ExportListToTxtDictionary, "TSB_ExportListToTxtDictionary");
			this.TSB_ExportListToTxtDictionary.Name = "TSB_ExportListToTxtDictionary";
			this.TSB_ExportListToTxtDictionary.Click += new System.EventHandler(this.TSB_ExportListToTxtDictionary_Click);
			// 
			// TSB_ExportListToExcel
			// 
			this.TSB_ExportListToExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ExportListToExcel.Image = Properties.Resources.export_excel_16x16;
			resources.ApplyResources(this.TSB_ExportListToExcel, "TSB_ExportListToExcel");
			this.TSB_ExportListToExcel.Name = "TSB_ExportListToExcel";
			this.TSB_ExportListToExcel.Click += new System.EventHandler(this.TSB_ExportListToExcel_Click);
			// 
			// TSB_ImportListFromExcel
			// 
			this.TSB_ImportListFromExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ImportListFromExcel.Image = Properties.Resources.import_excel_16x16;
			resources.ApplyResources(this.TSB_ImportListFromExcel, "TSB_ImportListFromExcel");
			this.TSB_ImportListFromExcel.Name = "TSB_ImportListFromExcel";
			this.TSB_ImportListFromExcel.Click += new System.EventHandler(this.TSB_ImportListFromExcel_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// TSB_TranslateListUsingTxtDictionary
			// 
			this.TSB_TranslateListUsingTxtDictionary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_TranslateListUsingTxtDictionary.Image = Properties.Resources.dictionary_16x16;
			resources.ApplyResources(this.TSB_TranslateListUsingTxtDictionary, "TSB_TranslateListUsingTxtDictionary");
			this.TSB_TranslateListUsingTxtDictionary.Name = "TSB_TranslateListUsingTxtDictionary";
			this.TSB_TranslateListUsingTxtDictionary.Click += new System.EventHandler(this.TSB_TranslateListUsingTxtDictionary_Click);
			// 
			// TSB_TranslateListUsingGoogleTranslate
			// 
			this.TSB_TranslateListUsingGoogleTranslate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_TranslateListUsingGoogleTranslate.Image = Properties.Resources.google_16x16;
			resources.ApplyResources(this.TSB_TranslateListUsingGoogleTranslate, "TSB_TranslateListUsingGoogleTranslate");
			this.TSB_TranslateListUsingGoogleTranslate.Name = "TSB_TranslateListUsingGoogleTranslate";
			this.TSB_TranslateListUsingGoogleTranslate.Click += new System.EventHandler(this.TSB_TranslateListUsingGoogleTranslate_Click);
			// 
			// TSSB_TranslateListUsingPluginTranslators
			// 
			this.TSSB_TranslateListUsingPluginTranslators.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSSB_TranslateListUsingPluginTranslators.Image = Properties.Resources.translate_16x16;
			resources.ApplyResources(this.TSSB_TranslateListUsingPluginTranslators, "TSSB_TranslateListUsingPluginTranslators");
			this.TSSB_TranslateListUsingPluginTranslators.Name = "TSSB_TranslateListUsingPluginTranslators";
			this.TSSB_TranslateListUsingPluginTranslators.ButtonClick += new System.EventHandler(this.TSSB_TranslateListUsingPluginTranslators_ButtonClick);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// TSSB_ChangeFlagToAllRecords
			// 
			this.TSSB_ChangeFlagToAllRecords.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSSB_ChangeFlagToAllRecords.Image = Properties.Resources.flag_silver_16x16;
			resources.ApplyResources(this.TSSB_ChangeFlagToAllRecords, "TSSB_ChangeFlagToAllRecords");
			this.TSSB_ChangeFlagToAllRecords.Name = "TSSB_ChangeFlagToAllRecords";
			this.TSSB_ChangeFlagToAllRecords.ButtonClick += new System.EventHandler(this.TSSB_ChangeFlagToAllRecords_ButtonClick);
			// 
			// TS_Tools
			// 
			this.TS_Tools.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
			this.TS_Tools.CanOverflow = false;
			resources.ApplyResources(this.TS_Tools, "TS_Tools");
			this.TS_Tools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.TS_Tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.TSB_ShowTranslationProgressCharts,
			this.TSB_ShowFlagCharts,
			this.toolStripSeparator7,
			this.TSB_ShowDialogDesigner,
			this.TSB_ShowTextEditor});
			this.TS_Tools.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.TS_Tools.Name = "TS_Tools";
			this.TS_Tools.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// TSB_ShowTranslationProgressCharts
			// 
			this.TSB_ShowTranslationProgressCharts.CheckOnClick = true;
			this.TSB_ShowTranslationProgressCharts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowTranslationProgressCharts.Image = Properties.Resources.chart_24x24;
			resources.ApplyResources(this.TSB_ShowTranslationProgressCharts, "TSB_ShowTranslationProgressCharts");
			this.TSB_ShowTranslationProgressCharts.Name = "TSB_ShowTranslationProgressCharts";
			this.TSB_ShowTranslationProgressCharts.CheckedChanged += new System.EventHandler(this.TSB_ShowTranslationProgressCharts_CheckedChanged);
			// 
			// TSB_ShowFlagCharts
			// 
			this.TSB_ShowFlagCharts.CheckOnClick = true;
			this.TSB_ShowFlagCharts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowFlagCharts.Image = Properties.Resources.chart_16x16;
			resources.ApplyResources(this.TSB_ShowFlagCharts, "TSB_ShowFlagCharts");
			this.TSB_ShowFlagCharts.Name = "TSB_ShowFlagCharts";
			this.TSB_ShowFlagCharts.CheckedChanged += new System.EventHandler(this.TSB_ShowFlagCharts_CheckedChanged);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// TSB_ShowDialogDesigner
			// 
			this.TSB_ShowDialogDesigner.CheckOnClick = true;
			this.TSB_ShowDialogDesigner.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowDialogDesigner.Image = Properties.Resources.dialog_icon_16x16;
			resources.ApplyResources(this.TSB_ShowDialogDesigner, "TSB_ShowDialogDesigner");
			this.TSB_ShowDialogDesigner.Name = "TSB_ShowDialogDesigner";
			this.TSB_ShowDialogDesigner.CheckedChanged += new System.EventHandler(this.TSB_ShowDialogDesigner_CheckedChanged);
			// 
			// TSB_ShowTextEditor
			// 
			this.TSB_ShowTextEditor.CheckOnClick = true;
			this.TSB_ShowTextEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TSB_ShowTextEditor.Image = Properties.Resources.text_16x16;
			resources.ApplyResources(this.TSB_ShowTextEditor, "TSB_ShowTextEditor");
			this.TSB_ShowTextEditor.Name = "TSB_ShowTextEditor";
			this.TSB_ShowTextEditor.CheckedChanged += new System.EventHandler(this.TSB_ShowTextEditor_CheckedChanged);
			// 
			// P_Statisctic
			// 
			resources.ApplyResources(this.P_Statisctic, "P_Statisctic");
			this.P_Statisctic.Name = "P_Statisctic";
			this.P_Statisctic.ShowBorder = true;
			// 
			// P_MainFooter
			// 
			resources.ApplyResources(this.P_MainFooter, "P_MainFooter");
			this.P_MainFooter.Controls.Add(this.P_Charts);
			this.P_MainFooter.Name = "P_MainFooter";
			// 
			// P_Charts
			// 
			this.P_Charts.BackColor = System.Drawing.Color.WhiteSmoke;
			this.P_Charts.Controls.Add(this.L_NoChartsInfo);
			this.P_Charts.Controls.Add(this.P_ChartsInner);
			resources.ApplyResources(this.P_Charts, "P_Charts");
			this.P_Charts.Name = "P_Charts";
			this.P_Charts.ShowBorder = true;
			// 
			// L_NoChartsInfo
			// 
			resources.ApplyResources(this.L_NoChartsInfo, "L_NoChartsInfo");
			this.L_NoChartsInfo.ForeColor = System.Drawing.Color.Silver;
			this.L_NoChartsInfo.Name = "L_NoChartsInfo";
			// 
			// P_ChartsInner
			// 
			resources.ApplyResources(this.P_ChartsInner, "P_ChartsInner");
			this.P_ChartsInner.Controls.Add(this.TLP_Charts);
			this.P_ChartsInner.Name = "P_ChartsInner";
			// 
			// TLP_Charts
			// 
			resources.ApplyResources(this.TLP_Charts, "TLP_Charts");
			this.TLP_Charts.Name = "TLP_Charts";
			// 
			// LocalizationPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.SC_Main);
			this.Controls.Add(this.P_MainFooter);
			this.MinimumSize = new System.Drawing.Size(790, 560);
			this.Name = "LocalizationPage";
			this.SC_TranslatePanel.Panel1.ResumeLayout(false);
			this.SC_TranslatePanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SC_TranslatePanel)).EndInit();
			this.SC_TranslatePanel.ResumeLayout(false);
			this.P_TablePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DGV_Table)).EndInit();
			this.TLP_Translation.ResumeLayout(false);
			this.TLP_Translation.PerformLayout();
			this.P_Comment.ResumeLayout(false);
			this.P_Comment.PerformLayout();
			this.P_TargetText.ResumeLayout(false);
			this.P_TargetText.PerformLayout();
			this.P_SourceText.ResumeLayout(false);
			this.P_SourceText.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PB_ShowHideComment)).EndInit();
			this.SC_Main.Panel1.ResumeLayout(false);
			this.SC_Main.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SC_Main)).EndInit();
			this.SC_Main.ResumeLayout(false);
			this.colorPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SC_Body)).EndInit();
			this.SC_Body.ResumeLayout(false);
			this.P_Body.ResumeLayout(false);
			this.SC_View.Panel1.ResumeLayout(false);
			this.SC_View.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SC_View)).EndInit();
			this.SC_View.ResumeLayout(false);
			this.P_ContentMain.ResumeLayout(false);
			this.P_Translate.ResumeLayout(false);
			this.P_TableInfo.ResumeLayout(false);
			this.P_TableInfo.PerformLayout();
			this.P_FilteredRowsCount.ResumeLayout(false);
			this.P_FilteredRowsCount.PerformLayout();
			this.P_RowsCount.ResumeLayout(false);
			this.P_RowsCount.PerformLayout();
			this.P_ContentMenu.ResumeLayout(false);
			this.P_LocalizationMenu.ResumeLayout(false);
			this.P_LocalizationMenu.PerformLayout();
			this.TS_LocationMenu.ResumeLayout(false);
			this.TS_LocationMenu.PerformLayout();
			this.TS_Tools.ResumeLayout(false);
			this.TS_Tools.PerformLayout();
			this.P_MainFooter.ResumeLayout(false);
			this.P_Charts.ResumeLayout(false);
			this.P_ChartsInner.ResumeLayout(false);
			this.P_ChartsInner.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Image cell whose new-row value is null, so icon columns of fresh rows stay blank.
		/// </summary>
		private class DataGridViewImageCell_Null : DataGridViewImageCell
		{
			public override object DefaultNewRowValue { get { return null; } }
		}
		/// <summary>
		/// Lets ApplayDGVFilter and HostSurface_SelectionChanged treat text, combo and image
		/// culture columns alike through their culture and visibility delegate.
		/// </summary>
		private interface DataGridViewCultureColumn
		{
			System.Globalization.CultureInfo Culture { get; }
			Func<bool> VisibleDelegate { get; set; }
		}
		/// <summary>
		/// Text column for a culture's value or comment, or the neutral comment when its culture is
		/// null.
		/// </summary>
		private class DataGridViewCultureTextBoxColumn : DataGridViewTextBoxColumn, DataGridViewCultureColumn
		{
			public CultureInfo Culture { get; private set; }
			public Func<bool> VisibleDelegate { get; set; }

			public DataGridViewCultureTextBoxColumn(CultureInfo culture)
			{
				Culture = culture;
			}
		}

		/// <summary>
		/// Flag column of one translation culture.
		/// </summary>
		private class DataGridViewCultureComboBoxColumn : DataGridViewComboBoxColumn, DataGridViewCultureColumn
		{
			public CultureInfo Culture { get; private set; }
			public Func<bool> VisibleDelegate { get; set; }

			public DataGridViewCultureComboBoxColumn(CultureInfo culture)
			{
				Culture = culture;
			}
		}

		/// <summary>
		/// Icon column for a culture's flag or comment.
		/// </summary>
		private class DataGridViewCultureImageColumn : DataGridViewImageColumn, DataGridViewCultureColumn
		{
			public CultureInfo Culture { get; private set; }
			public Func<bool> VisibleDelegate { get; set; }

			public DataGridViewCultureImageColumn(CultureInfo culture)
			{
				Culture = culture;
			}
		}

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Grid declared with the nested MyDataGridView type.
		/// </summary>
		private MyDataGridView DGV_Table;
		private ColorPanel P_Translate;
		/// <summary>
		/// Declared with MyTreeView for double buffering and NodeSorter ordering.
		/// </summary>
		private MyTreeView TV_Tree;
		private ColorPanel P_LocalizationMenu;
        private ColorPanel colorPanel3;
        private System.Windows.Forms.ToolStrip TS_LocationMenu;
		private System.Windows.Forms.ToolStripButton TSB_Save;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripButton TSB_Undo;
		private System.Windows.Forms.ToolStripButton TSB_Redo;
		private System.Windows.Forms.Panel P_ContentMain;
		private System.Windows.Forms.Panel P_ContentMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton TSB_ColumnSettings;
		private System.Windows.Forms.ToolStripButton TSB_FilterOnOff;
		private System.Windows.Forms.SplitContainer SC_Body;
		private ColorPanel P_TableInfo;
        private ColorPanel P_RowsCount;
		private System.Windows.Forms.Label L_RowsCount;
		private System.Windows.Forms.Label L_RowsCountL;
        private ColorPanel P_FilteredRowsCount;
		private System.Windows.Forms.Label L_FilteredRowsCount;
		private System.Windows.Forms.Label L_FilteredRowsCountL;
		private System.Windows.Forms.SplitContainer SC_Main;
        private ColorPanel P_Body;
		private SplitContainer SC_TranslatePanel;
        private ColorPanel P_Statisctic;
        private ColorPanel P_TablePanel;
		private TableLayoutPanel TLP_Translation;
        private ColorPanel P_TargetText;
		/// <summary>
		/// Receives the target culture from RefreshRowInfoPanel.
		/// </summary>
		private Forms.Controls.SpellCheckTextBox TB_TargetText;
		private Label L_Caption_TargetLanguage;
		private System.Windows.Forms.Label L_Caption_SourceLanguage;
        private ColorPanel P_SourceText;
		private System.Windows.Forms.TextBox TB_SourceText;
		private System.Windows.Forms.ToolStrip TS_Tools;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton TSB_ZoomIn;
		private System.Windows.Forms.ToolStripButton TSB_ZoomOut;
		private Panel P_MainFooter;
        private ColorPanel P_Charts;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox PB_ShowHideComment;
		private System.Windows.Forms.Label L_Caption_Comment;
        private ColorPanel P_Comment;
		private System.Windows.Forms.TextBox TB_Comment;
		private System.Windows.Forms.Label L_FlagName;
		private System.Windows.Forms.ToolStripButton TSB_ShowFlagIconColumn;
		private System.Windows.Forms.ToolStripButton TSB_ShowFlagNameColumn;
		private System.Windows.Forms.ToolStripButton TSB_ShowCommentIconColumn;
		private System.Windows.Forms.ToolStripButton TSB_ShowCommentColumn;
		private System.Windows.Forms.ToolStripButton TSB_ShowFlagCharts;
		/// <summary>
		/// Holds the chart controls that GetOrCreateChart finds by name.
		/// </summary>
		private TableLayoutPanel TLP_Charts;
		private Panel P_ChartsInner;
		private System.Windows.Forms.Label L_NoChartsInfo;
		private System.Windows.Forms.ToolStripButton TSB_ShowTranslationProgressCharts;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSplitButton TSSB_TranslateListUsingPluginTranslators;
        private System.Windows.Forms.ToolStripSplitButton TSSB_ChangeFlagToAllRecords;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton TSB_ExportListToTxtDictionary;
		private System.Windows.Forms.ToolStripButton TSB_ExportListToExcel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton TSB_TranslateListUsingTxtDictionary;
		private System.Windows.Forms.ToolStripButton TSB_TranslateListUsingGoogleTranslate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.SplitContainer SC_View;
		/// <summary>
		/// Preview host cleared by RefreshControlPreview.
		/// </summary>
		private ColorPanel P_ControlHost;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton TSB_ShowDialogDesigner;
		private System.Windows.Forms.ToolStripButton TSB_ShowTextEditor;
		/// <summary>
		/// Its text drives the wide filter in ApplayDGVFilter.
		/// </summary>
		private System.Windows.Forms.ToolStripTextBox TSTB_Filter;
        private System.Windows.Forms.ToolStripButton TSB_ShowNeutralCommentIconColumn;
        private System.Windows.Forms.ToolStripButton TSB_ShowNeutralCommentColumn;
        private System.Windows.Forms.ToolStripButton TSB_ImportListFromExcel;
    }
}
