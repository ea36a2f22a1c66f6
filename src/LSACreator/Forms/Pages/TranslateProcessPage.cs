/*
 * Runs a batch translation as a page in a fixed order: loading the page starts a background cost
 * calculation, the Start button then starts a background translation, and Apply or Export act on
 * the collected results. A shared TranslateInfo object carries cost figures, statistics and
 * callback delegates between the page and the background work. The translation calls back through
 * those delegates, which marshal onto the UI thread and add TranslateRecord rows to a list bound
 * to the grid. A lock-guarded mode value decides which buttons are visible or enabled, and whether
 * a 200 ms timer keeps refreshing the labels, progress bar and charts. Each record remembers every
 * resource entry it belongs to and writes its edited text back to all of them when applied.
 */
using LSACreator.Data;
using LSACreator.Models.Export;
using LSACreator.Plugins;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TBS;
using TBS.Collections.ObjectModel;
using TBS.Controls;
using TBS.Data.History;
using TBS.Forms;
using TBS.IO;
using TBS.Threading;
using TBS.UI;
using TBS.User;
using static TBS.Forms.MainThreadManager;

namespace LSACreator.Forms.Pages
{
    public class TranslateProcessPage : Page
    {
        /// <summary>
        /// Guards _mode so that each read, and each transition with its timer and menu side
        /// effects, happens as one step.
        /// </summary>
        private readonly object m_locker = new object();
        private TranslateProcessMode _mode;
        /// <summary>
        /// Ticks on the UI thread. The Mode setter enables it only while the mode carries the
        /// Processing bit, so labels and the progress bar update every 200 ms during calculation
        /// and translation.
        /// </summary>
        private System.Windows.Forms.Timer m_refreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Setting an unchanged value returns early. The timer's previous state decides whether to
        /// refresh once. Leaving a processing mode (for example Translating to Finished) finds the
        /// timer enabled and calls RefreshControls once so the final figures show. Entering a
        /// processing mode from an idle one leaves the refresh to the timer. The bottom menu is
        /// refreshed on every change so that its RefreshFunction rules are evaluated again.
        /// </summary>
        private TranslateProcessMode Mode
        {
            get
            {
                lock (m_locker)
                {
                    return this._mode;
                }
            }
            set
            {
                lock (m_locker)
                {
                    if (this._mode == value) { return; }
                    this._mode = value;
                    bool refreshNow = m_refreshTimer.Enabled;
                    m_refreshTimer.Enabled = (value & TranslateProcessMode.Processing) == TranslateProcessMode.Processing;
                    if (refreshNow) { RefreshControls(); }
                    this.BottomMenu.Refresh();
                }
            }
        }

        #region Target Data

        /// <summary>
        /// Column index 0 is the Override checkbox column. A current cell there yields null and the
        /// details pane collapses; a current cell in any other column gives its row.
        /// </summary>
        private DataGridViewRow SelectedTableRecord => DGV_Translations.CurrentCell != null && DGV_Translations.CurrentCell.ColumnIndex > 0 ? DGV_Translations.CurrentCell.OwningRow : null;
        /// <summary>
        /// Null when no row qualifies or when the row is not bound to a TranslateRecord.
        /// </summary>
        private TranslateRecord SelectedTableRecordValue => this.SelectedTableRecord?.DataBoundItem as TranslateRecord;

        /// <summary>
        /// Filled only by the translation callbacks on the UI thread and bound to the grid. The
        /// result counters, charts and exports are all derived from it.
        /// </summary>
        private readonly SortableBindingList<TranslateRecord> m_records = new SortableBindingList<TranslateRecord>();

        #endregion

        #region Constructor

        /// <summary>
        /// RefreshResult recomputes these five counters from scratch. ResultToOverride counts
        /// Override flags independently of status, so one record can be counted both there and in a
        /// status counter.
        /// </summary>
        public int ResultAutoTranslated { get; private set; } = 0;
        public int ResultModified { get; private set; } = 0;
        public int ResultNotFound { get; private set; } = 0;
        public int ResultError { get; private set; } = 0;
        public int ResultToOverride { get; private set; } = 0;
        /// <summary>
        /// Shared with the background work. It supplies the cost and statistics shown here, the
        /// cache cleared before translating, the callback delegates and the cancellation flag.
        /// </summary>
        public TranslateInfo Info { get; private set; }

        /// <summary>
        /// Set true after Apply finishes, or immediately when the cost step finds no phrases to
        /// process. While it is false in Finished mode, the Apply button shows and closing the page
        /// asks whether to apply.
        /// </summary>
        public bool AppliedTranslations { get; private set; }

        /// <summary>
        /// Nothing runs in the background here; the cost calculation waits for OnPageLoad.
        /// </summary>
        public TranslateProcessPage(TranslateInfo info)
        {
            // initialize trasnlate info
            this.Info = info;

            // initialize components
            InitializeComponent();

            // load records
            this.DGV_Translations.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only the designer columns appear, each bound by
            // DataPropertyName to a TranslateRecord property.
            this.DGV_Translations.DataSource = m_records;

            // binding
            this.DGV_Translations.CellFormatting += StyleHelper.DGV_CellFormatting;
            // Added after the shared style handler, so the status colour set here overrides
            // whatever back colour that handler set.
            this.DGV_Translations.CellFormatting += DGV_Translations_CellFormatting;

            // init refresh timer
            this.m_refreshTimer.Interval = 200;
            this.m_refreshTimer.Tick += (s, e) => this.RefreshControls();

            // initialize buttons
            this.BottomMenu.Items.Add(Names.ApplyTranslations, this.ApplyTranslations).RefreshFunction = (s) =>
             {
                 // Apply is offered only once translation is done and not yet applied. The Mode
                 // setter's menu refresh evaluates this again on each change.
                 s.Visible = this.Mode == TranslateProcessMode.Finished && !this.AppliedTranslations;
             };
            this.InitalizeDefaultBottomMenuButton(PageDefaultButtons.Cancel).RefreshFunction = (s) =>
            {
                // Cancel is disabled in Calculating and Translating, since both carry the
                // Processing bit.
                s.Enabled = (this.Mode & TranslateProcessMode.Processing) != TranslateProcessMode.Processing;
            };
            ButtonMenuItem exportTxtDictionary = this.BottomMenu.Items.Add(Names.ExportToTXTDictionary, ExportToTXTDictionary);
            exportTxtDictionary.RefreshFunction = (s) =>
            {
                // Export needs at least one record, so a run that produced no callbacks hides it.
                s.Visible = this.Mode == TranslateProcessMode.Finished && this.m_records.Count > 0;
            };
            exportTxtDictionary.DockLeft = true;

            // Chart series exist only when charts are supported, and RefreshCharts is guarded by
            // the same check.
            if (StyleHelper.ChartsSupported) { InitializeCharts(); }

            // Fills the labels before any mode is set. _mode starts as None, so Start is disabled
            // at this point.
            RefreshControls();
            // No row is current yet, so the details pane starts collapsed.
            RefreshTableDetails();
        }

        /// <summary>
        /// Gives each chart one pie series and one legend, both named A; RefreshCharts later looks
        /// up the series by that name.
        /// </summary>
        private void InitializeCharts()
        {
            C_Cost.Series.Add("A").ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            C_Cost.Legends.Add("A");
            C_Cost.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            C_Cost.PaletteCustomColors = StyleHelper.ChartPallete;

            C_Result.Series.Add("A").ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            C_Result.Legends.Add("A");
            C_Result.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            C_Result.PaletteCustomColors = StyleHelper.ChartPallete;
        }

        /// <summary>
        /// Copies the cost and statistics numbers into labels, then sets the state text, progress
        /// bar and Start/Stop button according to the mode. In Translating, the bar's maximum is
        /// unique phrases plus cached phrases and its value is clamped to that maximum. For
        /// example, 40 unique and 10 cached give a maximum of 50, and 55 processed shows as 50. The
        /// remaining non-calculating modes reset the bar and enable Start only in Calculated.
        /// </summary>
        private void RefreshControls()
        {
            this.L_Cost_Cached.Text = (this.Info.Cost.PhrasesCached).ToString();
            this.L_Cost_Skipped.Text = (this.Info.Cost.PhrasesSkipped).ToString();
            this.L_CostSaved_Characters.Text = (this.Info.Cost.CharacterSaved).ToString();
            this.L_Cost_OptimizedCharacters.Text = (this.Info.Cost.WhitespacesRemoved).ToString();
            this.L_Cost_Phrases.Text = (this.Info.Cost.UniquePhrasesToProcessed).ToString();
            this.L_Cost_Words.Text = (this.Info.Cost.Words).ToString();
            this.L_Cost_Characters.Text = (this.Info.Cost.Characters).ToString();
            this.L_Translator_Time.Text = this.Info.Statistics.TranslateTimeSpan?.ToLongString() ?? "-";
            this.L_Translator_Translated.Text = (this.Info.Statistics.Translated).ToString();
            this.L_Translator_Errors.Text = (this.Info.Statistics.Errors).ToString();
            if (this.Mode == TranslateProcessMode.Calculating)
            {
                this.L_State.Text = Names.CalculatingCost;
                this.PB_ProcessBar.Style = ProgressBarStyle.Marquee;
            }
            else if (this.Mode == TranslateProcessMode.Translating)
            {
                this.L_State.Text = Names.Translating;
                this.B_StartStop.Text = Names.Stop;
                this.B_StartStop.Enabled = true;
                this.PB_ProcessBar.Style = ProgressBarStyle.Continuous;
                this.PB_ProcessBar.Minimum = 0;
                this.PB_ProcessBar.Maximum = (this.Info.Cost.UniquePhrasesToProcessed + this.Info.Cost.PhrasesCached);
                this.PB_ProcessBar.Value = Math.Min(this.Info.Statistics.Processed, this.PB_ProcessBar.Maximum);
            }
            else
            {
                this.L_State.Text = Names.Ready;
                this.B_StartStop.Enabled = this.Mode == TranslateProcessMode.Calculated;
                this.PB_ProcessBar.Style = ProgressBarStyle.Continuous;
                this.PB_ProcessBar.Value = 0;
                this.TLP_Process.Visible = this.Mode != TranslateProcessMode.Finished;
            }

            // Reaching Finished, including through the Stop button, sets CancellationPending on
            // the shared info and reveals the statistics toggle.
            if (this.Mode == TranslateProcessMode.Finished)
            {
                this.Info.CancellationPending = true;
                this.B_ShowHideStatistics.Visible = true;
            }

            this.RefreshResult();
        }

        /// <summary>
        /// Must run after any change to a record's Status or Override, which is why the edit
        /// handlers call it as well as RefreshControls.
        /// </summary>
        private void RefreshResult()
        {
            ResultAutoTranslated = 0;
            ResultModified = 0;
            ResultNotFound = 0;
            ResultError = 0;
            ResultToOverride = 0;

            foreach (TranslateRecord record in m_records)
            {
                switch (record.Status)
                {
                    case TranslateRecordStatus.AutoTranslated:
                        ResultAutoTranslated++;
                        break;
                    case TranslateRecordStatus.Modified:
                        ResultModified++;
                        break;
                    case TranslateRecordStatus.NotFound:
                        ResultNotFound++;
                        break;
                    case TranslateRecordStatus.Error:
                        ResultError++;
                        break;
                }

                if (record.Override) { ResultToOverride++; }
            }

            this.L_Result_AutoTranslated.Text = "" + ResultAutoTranslated;
            this.L_Result_Modified.Text = "" + this.ResultModified;
            this.L_Result_NotFound.Text = "" + this.ResultNotFound;
            this.L_Result_Error.Text = "" + this.ResultError;
            this.L_Result_ToOverride.Text = "" + this.ResultToOverride;

            if (StyleHelper.ChartsSupported) { RefreshCharts(); }
        }

        /// <summary>
        /// The cost pie compares characters to translate with characters saved. The result pie
        /// shows the four status counts; the override count is not included.
        /// </summary>
        private void RefreshCharts()
        {
            #region Prepare Data

            // cost

            double[] costPointsY = new double[] { this.Info.Cost.Characters, this.Info.Cost.CharacterSaved };
            string[] costPointsX = new string[] { Names.CharacterCost, Names.CharacterCostSaved };

            // result

            double[] resultPointsY = new double[] { ResultAutoTranslated, ResultModified, ResultNotFound, ResultError };
            string[] resultPointsX = new string[] { UIMemberDescriptor.Create(TranslateRecordStatus.AutoTranslated).DisplayName, UIMemberDescriptor.Create(TranslateRecordStatus.Modified).DisplayName, UIMemberDescriptor.Create(TranslateRecordStatus.NotFound).DisplayName, UIMemberDescriptor.Create(TranslateRecordStatus.Error).DisplayName };

            #endregion

            #region Apply Data

            var costSeries = this.C_Cost.Series["A"];
            costSeries.Points.DataBindXY(costPointsX, new double[][] { costPointsY });
            // Slice labels are turned off, so the legend carries the names.
            costSeries["PieLabelStyle"] = "Disabled";

            var resultSeries = this.C_Result.Series["A"];
            resultSeries.Points.DataBindXY(resultPointsX, new double[][] { resultPointsY });
            resultSeries["PieLabelStyle"] = "Disabled";

            #endregion
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// The cost calculation starts each time the page loads.
        /// </summary>
        protected override void OnPageLoad()
        {
            base.OnPageLoad();
            CalculateCost();
        }

        protected override bool OnPageClosing()
        {
            // Returning false keeps the page open, so closing is refused outright while
            // calculating or translating.
            if ((this.Mode & TranslateProcessMode.Processing) == TranslateProcessMode.Processing) { return false; }
            else if (Mode == TranslateProcessMode.Finished && !AppliedTranslations)
            {
                // Yes starts Apply and still returns false, because Apply closes the page itself
                // when done. Cancel keeps the page open. No falls through to a normal close
                // without applying.
                DialogResult dresult = MessageBox.Show(Names.ApplyTranslationsQuestion, Names.ApplyTranslations, MessageBoxButtons.YesNoCancel);
                if (dresult == DialogResult.Yes)
                {
                    this.ApplyTranslations(this, EventArgs.Empty);
                    return false;
                }
                else if (dresult == DialogResult.Cancel) { return false; }
            }

            return base.OnPageClosing();
        }

        /// <summary>
        /// One button serves both actions: Start in Calculated and Stop in Translating. Stop only
        /// switches the mode to Finished, and the resulting refresh sets the cancellation flag.
        /// When the background run completes, it sets Finished again, which the setter ignores.
        /// </summary>
        private void B_StartStop_Click(object sender, EventArgs e)
        {
            if (this.Mode == TranslateProcessMode.Calculated) { Translate(); }
            else if (this.Mode == TranslateProcessMode.Translating) { this.Mode = TranslateProcessMode.Finished; }
        }

        /// <summary>
        /// Shows or hides the statistics header, and adds 10 pixels of top padding to the body
        /// while the header is shown.
        /// </summary>
        private void B_ShowHideStatistics_SelectChanged(object sender, EventArgs e)
        {
            this.P_Head.Visible = this.B_ShowHideStatistics.Selected;

            int yPadding = this.B_ShowHideStatistics.Selected ? 10 : 0;
            this.P_Body.Padding = new System.Windows.Forms.Padding(this.P_Body.Padding.Left, yPadding, this.P_Body.Padding.Right, this.P_Body.Padding.Bottom);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// On failure the mode drops to None, which leaves Start disabled. With zero unique phrases
        /// there is nothing to translate, so the page goes straight to Finished with
        /// AppliedTranslations already true. That hides Apply and skips the prompt on close.
        /// </summary>
        private void CalculateCost()
        {
            this.Mode = TranslateProcessMode.Calculating;

            RunAtBackground((s, e) =>
            {
                this.Info.ToTranslate.CalculateTranslateCost(this.Info);
            }, true, (s, e) =>
            {
                if (e.Error != null) { this.Mode = TranslateProcessMode.None; }
                else
                {
                    AppliedTranslations = this.Info.Cost.UniquePhrasesToProcessed == 0;
                    this.Mode = this.Info.Cost.UniquePhrasesToProcessed == 0 ? TranslateProcessMode.Finished : TranslateProcessMode.Calculated;
                }
            });
        }

        /// <summary>
        /// Clears the cache before each run.
        /// </summary>
        private void Translate()
        {
            this.Mode = TranslateProcessMode.Translating;
            this.Info.Cache.Clear();
            // The three delegates are called from the background thread. Invoke runs each handler
            // on the UI thread and blocks until it finishes, so m_records, which the grid is bound
            // to, only changes on the UI thread and in callback order.
            this.Info.TranslatedDelegate = (toTranslate, translated, target, targetKey) => this.Invoke(new TranslatedDelegate(Translated), toTranslate, translated, target, targetKey);
            this.Info.TranslateErrorDelegate = (toTranslate, target, targetKey) => this.Invoke(new TranslateErrorDelegate(TranslateError), toTranslate, target, targetKey);
            this.Info.TranslateFormCacheDelegate = (toTranslate, target, targetKey) => this.Invoke(new TranslateFormCacheDelegate(TranslateFormCache), toTranslate, target, targetKey);

            RunAtBackground((s, e) =>
            {
                // The start and end times bracket the whole translate call and feed the
                // elapsed-time label.
                this.Info.Statistics.TranslateStartDateTime = DateTime.Now;
                this.Info.ToTranslate.Translate(this.Info);
                this.Info.Statistics.TranslateEndDateTime = DateTime.Now;
            }, true, (s, e) =>
            {
                // Unlike the cost step, this completion handler sets Finished without checking
                // e.Error.
                this.Mode = TranslateProcessMode.Finished;
            });
        }

        #region Callbacks

        /// <summary>
        /// Each translated phrase creates a new record with one target. Later occurrences of the
        /// same source text arrive through TranslateFormCache instead.
        /// </summary>
        private void Translated(string toTranslate, string translated, ResourceData target, string targetKey)
        {
            m_records.Add(new TranslateRecord(this.Info, toTranslate, translated, target, targetKey));
        }

        /// <summary>
        /// A failed phrase becomes an Error record with empty target text and Override off.
        /// </summary>
        private void TranslateError(string toTranslate, ResourceData target, string targetKey)
        {
            m_records.Add(new TranslateRecord(this.Info, toTranslate, target, targetKey));
        }

        /// <summary>
        /// Attaches another resource entry to the first record with the same source text, so one
        /// edit later applies to all of them. If no record matches, the target is dropped silently.
        /// Each call scans the records linearly.
        /// </summary>
        private void TranslateFormCache(string toTranslate, ResourceData target, string targetKey)
        {
            foreach (TranslateRecord record in m_records)
            {
                if (record.SourceValue == toTranslate) { record.AddTarget(target, targetKey); return; }
            }
        }

        #endregion

        #region Apply Translations

        /// <summary>
        /// Passes a snapshot array of the records to the background work, so the loop does not walk
        /// the bound list. Undo/redo recording is suspended for the batch, and a progress step
        /// wraps each record. On completion the page marks itself applied and closes with Ok, which
        /// lets OnPageClosing pass straight through.
        /// </summary>
        private void ApplyTranslations(object sender, EventArgs e)
        {
            RunAtBackground(m_records.ToArray(), (s, bwe) =>
            {
                using (new UndoRedoManagerSuspender())
                {
                    using (ProgressState state = new ProgressState(bwe.Argument.Length, Names.ApplyingTranslations))
                    {
                        foreach (TranslateRecord record in bwe.Argument)
                        {
                            using (state.Step())
                            {
                                record.ApplyToTargets();
                            }
                        }
                    }
                }
            }, (s, bwe) =>
            {
                AppliedTranslations = true;
                this.Close(PageCloseAction.Ok);
            });
        }

        #endregion

        #region Export To TXT

        private void ExportToTXTDictionary(object sender, EventArgs e)
        {
            // The freeware build is blocked before any dialog appears.
            if (ApplicationInfo.IsFreewareVersion) { this.Navigator.HandleError(new UserException(Names.FreeLicenseOperationLock)); return; }

            DictionaryExportSettingsPage settingsPage = new DictionaryExportSettingsPage();
            settingsPage.ShowDialog();
            // Any close other than Ok abandons the export.
            if (settingsPage.CloseAction != PageCloseAction.Ok) { return; }

            string dictionaryFile = null;
            if (FileManager.SelectNewFile(ref dictionaryFile, "*.txt|*.txt"))
            {
                // The background result is the number of duplicate entries that were omitted.
                RunAtBackgroundT<DictionaryExportSettings, int>(settingsPage.Settings, (s, bwe) =>
                {
                    Dictionary<string, string> exportDictionary = new Dictionary<string, string>();
                    int omittedEntries = 0;

                    foreach (TranslateRecord record in m_records)
                    {
                        // IsKeyColumn decides the direction: either source text as key and
                        // translation as value, or the reverse. Records with a null key are
                        // skipped, and with IgnoreEmptyValues, records with a null or empty value
                        // are skipped too.
                        string key = bwe.Argument.SourceColumn.IsKeyColumn ? record.SourceValue : record.TargetValue;
                        string value = bwe.Argument.SourceColumn.IsKeyColumn ? record.TargetValue : record.SourceValue;
                        if (key == null) { continue; }
                        if (bwe.Argument.IgnoreEmptyValues && string.IsNullOrEmpty(value)) { continue; }

                        // The first record for a key wins, and later ones are only counted. For
                        // example, records Save→Speichern and Save→Sichern give one entry
                        // Save→Speichern and an omitted count of 1.
                        if (exportDictionary.ContainsKey(key)) { omittedEntries++; }
                        else { exportDictionary.Add(key, value); }
                    }

                    // Creates the target folder if needed before writing.
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(dictionaryFile));
                    DictionaryManager.WriteDictionaryToFile(dictionaryFile, exportDictionary, null);
                    bwe.Result = omittedEntries;
                }, (s, bwe) =>
                {
                    bwe.NavigatorState = NavigatorState.CreateOkState(Names.ExportTXTDictionaryResultF.ErrorSafeFormat(bwe.Result));
                    // Opening the exported file is best effort. Any failure to launch it is
                    // swallowed, and the success message has already been set.
                    try { if (settingsPage.Settings.OpenExportedFile) { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(dictionaryFile) { UseShellExecute = true }); } }
                    catch { }
                });
            }
        }

        #endregion

        private void DGV_Translations_CurrentCellChanged(object sender, EventArgs e)
        {
            this.RefreshTableDetails();
        }

        private void DGV_Translations_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.RefreshTableDetails();

            this.RefreshResult();
        }

        /// <summary>
        /// Fills the details pane from the current record, or collapses the pane when there is
        /// none. The LostFocus handler is first attached here, once a record is shown. Removing it
        /// before adding it again keeps exactly one subscription across repeated calls.
        /// </summary>
        private void RefreshTableDetails()
        {
            TranslateRecord record = this.SelectedTableRecordValue;
            this.SC_Table.Panel2Collapsed = record == null;

            if (record != null)
            {
                this.TB_SourceText.Text = record.SourceValue;
                this.TB_TargetText.LostFocus -= TB_TargetText_LostFocus;
                this.TB_TargetText.Text = record.TargetValue;
                this.TB_TargetText.LostFocus += TB_TargetText_LostFocus;
            }
        }

        /// <summary>
        /// Writes the text box back through the grid cell bound to TargetValue, so the record's
        /// setter recomputes Status and Override, and then recounts the results. It uses the same
        /// column-index rule as SelectedTableRecord, so nothing is written while the Override
        /// column is current.
        /// </summary>
        private void TB_TargetText_LostFocus(object sender, EventArgs e)
        {
            if (this.DGV_Translations.CurrentCell != null && this.DGV_Translations.CurrentCell.ColumnIndex > 0)
            {
                this.DGV_Translations.CurrentCell.OwningRow.Cells[this.DGVC_TargetLanguage.Index].Value = this.TB_TargetText.Text;
                this.RefreshResult();
            }
        }

        /// <summary>
        /// Colours every cell of a row by its record's status. NotFound falls to the normal colour.
        /// </summary>
        private void DGV_Translations_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            TranslateRecord record = this.DGV_Translations.Rows[e.RowIndex].DataBoundItem as TranslateRecord;

            if (record != null)
            {
                switch (record.Status)
                {
                    case TranslateRecordStatus.AutoTranslated: e.CellStyle.BackColor = StyleHelper.TableRowBackColorBlue; break;
                    case TranslateRecordStatus.Modified: e.CellStyle.BackColor = StyleHelper.TableRowBackColorOk; break;
                    case TranslateRecordStatus.Error: e.CellStyle.BackColor = StyleHelper.TableRowBackColorErrorLight; break;
                    default: e.CellStyle.BackColor = StyleHelper.TableRowBackColorNormal; break;
                }
            }
        }

        #endregion

        #region Subclasses

        /// <summary>
        /// Processing is bit 0 and is included in Calculating (3) and Translating (9), so (mode
        /// &amp; Processing) == Processing picks out exactly those two. Calculated (4) and Finished
        /// (16) do not carry that bit.
        /// </summary>
        enum TranslateProcessMode
        {
            None = 0,
            Processing = 0b01,
            Calculating = Processing | 0b10,
            Calculated = 4,
            Translating = Processing | 0b1000,
            Finished = 0b10000
        }

        enum TranslateRecordStatus
        {
            AutoTranslated = 0,
            NotFound = 1,
            Modified = 2,
            Error = 3
        }

        /// <summary>
        /// One row per distinct translated source text. The first translation is kept as the
        /// reference, and SetState compares every change of TargetValue against it to decide Status
        /// and Override.
        /// </summary>
        class TranslateRecord
        {
            /// <summary>
            /// m_orginalTranslate is null when there was no usable translation (an error or
            /// not-found record). m_orginalState is the status to fall back to when such a record's
            /// text is cleared again.
            /// </summary>
            private string m_orginalTranslate = null, _targetValue;
            private TranslateRecordStatus m_orginalState;

            #region Interface

            /// <summary>
            /// Number of resource entries this record writes to, shown in the Count column.
            /// </summary>
            public int Count => this.m_targets.Count;

            /// <summary>
            /// Bound to the checkbox column, so the user can toggle it directly. ApplyToTargets
            /// skips records where it is false.
            /// </summary>
            public bool Override { get; set; }

            public TranslateRecordStatus Status { get; private set; }

            public string StatusName => UIMemberDescriptor.Create(this.Status).DisplayName;

            public string SourceValue { get; private set; }

            /// <summary>
            /// Every assignment, including those from the constructors and the grid, recomputes
            /// Status and Override.
            /// </summary>
            public string TargetValue { get => this._targetValue; set { this._targetValue = value; this.SetState(); } }


            /// <summary>
            /// Example: the auto text Hallo edited to Hallo Welt becomes Modified with Override on.
            /// Typed back to Hallo, it returns to AutoTranslated, but Override stays on because
            /// that branch leaves Override untouched. For a not-found record, typing text makes it
            /// Modified with Override on, and clearing the text restores NotFound with Override
            /// off.
            /// </summary>
            private void SetState()
            {
                if (this.m_orginalTranslate == null) // original text has no translation
                {
                    if (string.IsNullOrEmpty(this._targetValue))
                    {
                        this.Status = this.m_orginalState;
                        this.Override = false;
                    }
                    else
                    {
                        this.Status = TranslateRecordStatus.Modified;
                        this.Override = true;
                    }
                }
                else if (object.Equals(this._targetValue, this.m_orginalTranslate) == true)
                {
                    this.Status = TranslateRecordStatus.AutoTranslated;
                }
                else
                {
                    this.Status = TranslateRecordStatus.Modified;
                    this.Override = true;
                }
            }

            #endregion

            #region List

            private List<TranslateTarget> m_targets = new List<TranslateTarget>();

            #endregion

            #region Constructor

            /// <summary>
            /// Error record. Status and m_orginalState are set before TargetValue because the
            /// setter's SetState reads them. The empty text then keeps Status at Error and Override
            /// off.
            /// </summary>
            public TranslateRecord(TranslateInfo info, string sourceValue, ResourceData target, string targetKey)
            {
                this.Override = false;
                this.Status = TranslateRecordStatus.Error;
                this.m_orginalState = this.Status;
                this.m_orginalTranslate = null;
                this.SourceValue = sourceValue;
                this.TargetValue = String.Empty;
                this.m_targets.Add(new TranslateTarget() { Resource = target, Key = targetKey });
            }
            public TranslateRecord(TranslateInfo info, string sourceValue, string targetValue, ResourceData target, string targetKey)
            {
                // When IgnoreEmptyOrNullTranslations is on, an empty or null translation gives
                // Override false, status NotFound and no reference text. When it is off, every
                // translation is accepted: null becomes an empty reference, which the empty target
                // then matches, so the status stays AutoTranslated.
                this.Override = info.Settings.IgnoreEmptyOrNullTranslations ? !string.IsNullOrEmpty(targetValue) : true;
                this.Status = this.Override ? TranslateRecordStatus.AutoTranslated : TranslateRecordStatus.NotFound;
                this.m_orginalState = this.Status;
                this.m_orginalTranslate = this.Override ? targetValue ?? String.Empty : null;
                this.SourceValue = sourceValue;
                this.TargetValue = targetValue ?? String.Empty;
                this.m_targets.Add(new TranslateTarget() { Resource = target, Key = targetKey });
            }

            public void AddTarget(ResourceData resource, string key)
            {
                this.m_targets.Add(new TranslateTarget() { Resource = resource, Key = key });
            }

            /// <summary>
            /// Writes the current text into every recorded resource entry. AutoTranslated entries
            /// get the AutoTranslated flag and Modified ones the Final flag. For any other status
            /// with Override on, the value is written and the flag is left as it was.
            /// </summary>
            public void ApplyToTargets()
            {
                if (!this.Override) { return; }
                foreach (TranslateTarget target in this.m_targets)
                {
                    target.Resource[target.Key].Value = this.TargetValue;
                    if (this.Status == TranslateRecordStatus.AutoTranslated) { target.Resource[target.Key].Flag = TranslationFlag.AutoTranslated; }
                    else if (this.Status == TranslateRecordStatus.Modified) { target.Resource[target.Key].Flag = TranslationFlag.Final; }
                }
            }

            #endregion
        }

        /// <summary>
        /// One resource entry, addressed by resource and key, that a record writes to.
        /// </summary>
        class TranslateTarget
        {
            public string Key { get; set; }

            public ResourceData Resource { get; set; }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Chart areas and the charts' BeginInit/EndInit are applied only
        /// when charts are supported. Grid columns bind by DataPropertyName to Override, Count,
        /// SourceValue, TargetValue and StatusName in that index order, which SelectedTableRecord
        /// relies on. The statistics toggle starts selected, and both its Click and SelectChanged
        /// events run B_ShowHideStatistics_SelectChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslateProcessPage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.SC_Table = new System.Windows.Forms.SplitContainer();
            this.P_Translations = new TBS.Controls.ColorPanel();
            this.DGV_Translations = new System.Windows.Forms.DataGridView();
            this.DGVC_Override = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DGVC_Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVC_SourceValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVC_TargetLanguage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVC_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.P_TargetText = new TBS.Controls.ColorPanel();
            this.TB_TargetText = new System.Windows.Forms.TextBox();
            this.L_Caption_TargetValue = new System.Windows.Forms.Label();
            this.L_Caption_SourceValue = new System.Windows.Forms.Label();
            this.P_SourceText = new TBS.Controls.ColorPanel();
            this.TB_SourceText = new System.Windows.Forms.TextBox();
            this.PB_ProcessBar = new System.Windows.Forms.ProgressBar();
            this.P_Table = new TBS.Controls.ColorPanel();
            this.B_StartStop = new System.Windows.Forms.Button();
            this.P_Head = new TBS.Controls.ColorPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.C_Cost = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.C_Result = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BP_TranslateStatistics = new TBS.Controls.BoxPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.L_Caption_Translator_Errors = new System.Windows.Forms.Label();
            this.L_Translator_Errors = new System.Windows.Forms.Label();
            this.L_Caption_Translator_Time = new System.Windows.Forms.Label();
            this.L_Translator_Time = new System.Windows.Forms.Label();
            this.L_Caption_Translator_Translated = new System.Windows.Forms.Label();
            this.L_Translator_Translated = new System.Windows.Forms.Label();
            this.BP_CostSaved = new TBS.Controls.BoxPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.L_Caption_CostSaved_Cached = new System.Windows.Forms.Label();
            this.L_Cost_Cached = new System.Windows.Forms.Label();
            this.L_Caption_CostSaved_Skipped = new System.Windows.Forms.Label();
            this.L_Cost_Skipped = new System.Windows.Forms.Label();
            this.L_Caption_CostSaved_OptimizedCharacters = new System.Windows.Forms.Label();
            this.L_Cost_OptimizedCharacters = new System.Windows.Forms.Label();
            this.L_CostSaved_Characters = new System.Windows.Forms.Label();
            this.L_Caption_CostSaved_Characters = new System.Windows.Forms.Label();
            this.BP_Cost = new TBS.Controls.BoxPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.L_Caption_Cost_Phrases = new System.Windows.Forms.Label();
            this.L_Cost_Phrases = new System.Windows.Forms.Label();
            this.L_Caption_Cost_Words = new System.Windows.Forms.Label();
            this.L_Cost_Words = new System.Windows.Forms.Label();
            this.L_Caption_Cost_Characters = new System.Windows.Forms.Label();
            this.L_Cost_Characters = new System.Windows.Forms.Label();
            this.BP_Result = new TBS.Controls.BoxPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.L_Caption_Result_Error = new System.Windows.Forms.Label();
            this.L_Caption_Result_Modified = new System.Windows.Forms.Label();
            this.L_Result_Modified = new System.Windows.Forms.Label();
            this.L_Caption_Result_NotFound = new System.Windows.Forms.Label();
            this.L_Result_NotFound = new System.Windows.Forms.Label();
            this.L_Caption_Result_AutoTranslated = new System.Windows.Forms.Label();
            this.L_Result_AutoTranslated = new System.Windows.Forms.Label();
            this.L_Result_Error = new System.Windows.Forms.Label();
            this.L_Result_ToOverride = new System.Windows.Forms.Label();
            this.L_Caption_Result_ToOverride = new System.Windows.Forms.Label();
            this.TLP_Process = new System.Windows.Forms.TableLayoutPanel();
            this.L_State = new System.Windows.Forms.Label();
            this.P_Body = new System.Windows.Forms.Panel();
            this.P_TableHead = new System.Windows.Forms.Panel();
            this.B_ShowHideStatistics = new TBS.Controls.CardItem();
            this.L_Caption_Translations = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SC_Table)).BeginInit();
            this.SC_Table.Panel1.SuspendLayout();
            this.SC_Table.Panel2.SuspendLayout();
            this.SC_Table.SuspendLayout();
            this.P_Translations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Translations)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.P_TargetText.SuspendLayout();
            this.P_SourceText.SuspendLayout();
            this.P_Table.SuspendLayout();
            this.P_Head.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            if (StyleHelper.ChartsSupported) ((System.ComponentModel.ISupportInitialize)(this.C_Cost)).BeginInit();
            if (StyleHelper.ChartsSupported) ((System.ComponentModel.ISupportInitialize)(this.C_Result)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.BP_TranslateStatistics.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.BP_CostSaved.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.BP_Cost.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.BP_Result.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.TLP_Process.SuspendLayout();
            this.P_Body.SuspendLayout();
            this.P_TableHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // SC_Table
            // 
            resources.ApplyResources(this.SC_Table, "SC_Table");
            this.SC_Table.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SC_Table.Name = "SC_Table";
            // 
            // SC_Table.Panel1
            // 
            this.SC_Table.Panel1.Controls.Add(this.P_Translations);
            // 
            // SC_Table.Panel2
            // 
            this.SC_Table.Panel2.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.SC_Table.Panel2, "SC_Table.Panel2");
            // 
            // P_Translations
            // 
            this.P_Translations.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Bottom;
            this.P_Translations.Controls.Add(this.DGV_Translations);
            resources.ApplyResources(this.P_Translations, "P_Translations");
            this.P_Translations.Name = "P_Translations";
            // 
            // DGV_Translations
            // 
            this.DGV_Translations.AllowUserToAddRows = false;
            this.DGV_Translations.AllowUserToDeleteRows = false;
            this.DGV_Translations.AllowUserToOrderColumns = true;
            this.DGV_Translations.AllowUserToResizeRows = false;
            this.DGV_Translations.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Translations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGV_Translations.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DGV_Translations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Translations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGVC_Override,
            this.DGVC_Count,
            this.DGVC_SourceValue,
            this.DGVC_TargetLanguage,
            this.DGVC_Status});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(226, 234, 253);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Translations.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DGV_Translations, "DGV_Translations");
            this.DGV_Translations.GridColor = System.Drawing.Color.FromArgb(202, 203, 211);
            this.DGV_Translations.MultiSelect = false;
            this.DGV_Translations.Name = "DGV_Translations";
            this.DGV_Translations.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DGV_Translations.RowHeadersVisible = false;
            this.DGV_Translations.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(226, 234, 253);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.DGV_Translations.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Translations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Translations.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Translations_CellEndEdit);
            this.DGV_Translations.CurrentCellChanged += new System.EventHandler(this.DGV_Translations_CurrentCellChanged);
            // 
            // DGVC_Override
            // 
            this.DGVC_Override.DataPropertyName = "Override";
            resources.ApplyResources(this.DGVC_Override, "DGVC_Override");
            this.DGVC_Override.Name = "DGVC_Override";
            this.DGVC_Override.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVC_Override.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DGVC_Count
            // 
            this.DGVC_Count.DataPropertyName = "Count";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGVC_Count.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.DGVC_Count, "DGVC_Count");
            this.DGVC_Count.Name = "DGVC_Count";
            this.DGVC_Count.ReadOnly = true;
            // 
            // DGVC_SourceValue
            // 
            this.DGVC_SourceValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DGVC_SourceValue.DataPropertyName = "SourceValue";
            this.DGVC_SourceValue.FillWeight = 50F;
            resources.ApplyResources(this.DGVC_SourceValue, "DGVC_SourceValue");
            this.DGVC_SourceValue.Name = "DGVC_SourceValue";
            this.DGVC_SourceValue.ReadOnly = true;
            this.DGVC_SourceValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DGVC_TargetLanguage
            // 
            this.DGVC_TargetLanguage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DGVC_TargetLanguage.DataPropertyName = "TargetValue";
            this.DGVC_TargetLanguage.FillWeight = 50F;
            resources.ApplyResources(this.DGVC_TargetLanguage, "DGVC_TargetLanguage");
            this.DGVC_TargetLanguage.Name = "DGVC_TargetLanguage";
            this.DGVC_TargetLanguage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DGVC_Status
            // 
            this.DGVC_Status.DataPropertyName = "StatusName";
            resources.ApplyResources(this.DGVC_Status, "DGVC_Status");
            this.DGVC_Status.Name = "DGVC_Status";
            this.DGVC_Status.ReadOnly = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.P_TargetText, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.L_Caption_TargetValue, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.L_Caption_SourceValue, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.P_SourceText, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // P_TargetText
            // 
            this.P_TargetText.Controls.Add(this.TB_TargetText);
            resources.ApplyResources(this.P_TargetText, "P_TargetText");
            this.P_TargetText.Name = "P_TargetText";
            // 
            // TB_TargetText
            // 
            this.TB_TargetText.AcceptsTab = true;
            this.TB_TargetText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_TargetText, "TB_TargetText");
            this.TB_TargetText.Name = "TB_TargetText";
            this.TB_TargetText.TabStop = false;
            // 
            // L_Caption_TargetValue
            // 
            resources.ApplyResources(this.L_Caption_TargetValue, "L_Caption_TargetValue");
            this.L_Caption_TargetValue.Name = "L_Caption_TargetValue";
            // 
            // L_Caption_SourceValue
            // 
            resources.ApplyResources(this.L_Caption_SourceValue, "L_Caption_SourceValue");
            this.L_Caption_SourceValue.Name = "L_Caption_SourceValue";
            // 
            // P_SourceText
            // 
            this.P_SourceText.Controls.Add(this.TB_SourceText);
            resources.ApplyResources(this.P_SourceText, "P_SourceText");
            this.P_SourceText.Name = "P_SourceText";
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
            // PB_ProcessBar
            // 
            resources.ApplyResources(this.PB_ProcessBar, "PB_ProcessBar");
            this.PB_ProcessBar.Name = "PB_ProcessBar";
            this.PB_ProcessBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // P_Table
            // 
            this.P_Table.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.P_Table.Controls.Add(this.SC_Table);
            resources.ApplyResources(this.P_Table, "P_Table");
            this.P_Table.Name = "P_Table";
            // 
            // B_StartStop
            // 
            resources.ApplyResources(this.B_StartStop, "B_StartStop");
            this.B_StartStop.Name = "B_StartStop";
            this.B_StartStop.TabStop = false;
            this.B_StartStop.UseVisualStyleBackColor = true;
            this.B_StartStop.Click += new System.EventHandler(this.B_StartStop_Click);
            // 
            // P_Head
            // 
            resources.ApplyResources(this.P_Head, "P_Head");
            this.P_Head.Controls.Add(this.panel1);
            this.P_Head.Controls.Add(this.tableLayoutPanel1);
            this.P_Head.Controls.Add(this.TLP_Process);
            this.P_Head.Name = "P_Head";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.C_Cost, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.C_Result, 2, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // C_Cost
            // 
            this.C_Cost.BorderlineColor = System.Drawing.Color.Silver;
            this.C_Cost.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            if (StyleHelper.ChartsSupported) this.C_Cost.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.C_Cost, "C_Cost");
            this.C_Cost.Name = "C_Cost";
            // 
            // C_Result
            // 
            this.C_Result.BorderlineColor = System.Drawing.Color.Silver;
            this.C_Result.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea2.BorderColor = System.Drawing.Color.Empty;
            chartArea2.Name = "ChartArea1";
            if (StyleHelper.ChartsSupported) this.C_Result.ChartAreas.Add(chartArea2);
            resources.ApplyResources(this.C_Result, "C_Result");
            this.C_Result.Name = "C_Result";
            this.C_Result.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.BP_TranslateStatistics, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.BP_CostSaved, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.BP_Cost, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.BP_Result, 6, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // BP_TranslateStatistics
            // 
            this.BP_TranslateStatistics.BackgroundColor = System.Drawing.Color.Transparent;
            this.BP_TranslateStatistics.BorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.BP_TranslateStatistics.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.BP_TranslateStatistics, "BP_TranslateStatistics");
            this.BP_TranslateStatistics.FullHeaderWidth = false;
            this.BP_TranslateStatistics.HeadFillColorBottom = System.Drawing.Color.WhiteSmoke;
            this.BP_TranslateStatistics.HeadFillColorTop = System.Drawing.Color.WhiteSmoke;
            this.BP_TranslateStatistics.HeadFont = new System.Drawing.Font("Verdana", 8.25F);
            this.BP_TranslateStatistics.HeadFontColor = System.Drawing.Color.Black;
            this.BP_TranslateStatistics.HeadStringAlignment = System.Drawing.StringAlignment.Near;
            this.BP_TranslateStatistics.Name = "BP_TranslateStatistics";
            this.BP_TranslateStatistics.RoundEdge = false;
            this.BP_TranslateStatistics.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.L_Caption_Translator_Errors, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.L_Translator_Errors, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.L_Caption_Translator_Time, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.L_Translator_Time, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.L_Caption_Translator_Translated, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.L_Translator_Translated, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // L_Caption_Translator_Errors
            // 
            resources.ApplyResources(this.L_Caption_Translator_Errors, "L_Caption_Translator_Errors");
            this.L_Caption_Translator_Errors.Name = "L_Caption_Translator_Errors";
            // 
            // L_Translator_Errors
            // 
            resources.ApplyResources(this.L_Translator_Errors, "L_Translator_Errors");
            this.L_Translator_Errors.Name = "L_Translator_Errors";
            // 
            // L_Caption_Translator_Time
            // 
            resources.ApplyResources(this.L_Caption_Translator_Time, "L_Caption_Translator_Time");
            this.L_Caption_Translator_Time.Name = "L_Caption_Translator_Time";
            // 
            // L_Translator_Time
            // 
            resources.ApplyResources(this.L_Translator_Time, "L_Translator_Time");
            this.L_Translator_Time.Name = "L_Translator_Time";
            // 
            // L_Caption_Translator_Translated
            // 
            resources.ApplyResources(this.L_Caption_Translator_Translated, "L_Caption_Translator_Translated");
            this.L_Caption_Translator_Translated.Name = "L_Caption_Translator_Translated";
            // 
            // L_Translator_Translated
            // 
            resources.ApplyResources(this.L_Translator_Translated, "L_Translator_Translated");
            this.L_Translator_Translated.Name = "L_Translator_Translated";
            // 
            // BP_CostSaved
            // 
            this.BP_CostSaved.BackgroundColor = System.Drawing.Color.Transparent;
            this.BP_CostSaved.BorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.BP_CostSaved.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.BP_CostSaved, "BP_CostSaved");
            this.BP_CostSaved.FullHeaderWidth = false;
            this.BP_CostSaved.HeadFillColorBottom = System.Drawing.Color.WhiteSmoke;
            this.BP_CostSaved.HeadFillColorTop = System.Drawing.Color.WhiteSmoke;
            this.BP_CostSaved.HeadFont = new System.Drawing.Font("Verdana", 8.25F);
            this.BP_CostSaved.HeadFontColor = System.Drawing.Color.Black;
            this.BP_CostSaved.HeadStringAlignment = System.Drawing.StringAlignment.Near;
            this.BP_CostSaved.Name = "BP_CostSaved";
            this.BP_CostSaved.RoundEdge = false;
            this.BP_CostSaved.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.L_Caption_CostSaved_Cached, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.L_Cost_Cached, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.L_Caption_CostSaved_Skipped, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.L_Cost_Skipped, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.L_Caption_CostSaved_OptimizedCharacters, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.L_Cost_OptimizedCharacters, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.L_CostSaved_Characters, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.L_Caption_CostSaved_Characters, 0, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // L_Caption_CostSaved_Cached
            // 
            resources.ApplyResources(this.L_Caption_CostSaved_Cached, "L_Caption_CostSaved_Cached");
            this.L_Caption_CostSaved_Cached.Name = "L_Caption_CostSaved_Cached";
            // 
            // L_Cost_Cached
            // 
            resources.ApplyResources(this.L_Cost_Cached, "L_Cost_Cached");
            this.L_Cost_Cached.Name = "L_Cost_Cached";
            // 
            // L_Caption_CostSaved_Skipped
            // 
            resources.ApplyResources(this.L_Caption_CostSaved_Skipped, "L_Caption_CostSaved_Skipped");
            this.L_Caption_CostSaved_Skipped.Name = "L_Caption_CostSaved_Skipped";
            // 
            // L_Cost_Skipped
            // 
            resources.ApplyResources(this.L_Cost_Skipped, "L_Cost_Skipped");
            this.L_Cost_Skipped.Name = "L_Cost_Skipped";
            // 
            // L_Caption_CostSaved_OptimizedCharacters
            // 
            resources.ApplyResources(this.L_Caption_CostSaved_OptimizedCharacters, "L_Caption_CostSaved_OptimizedCharacters");
            this.L_Caption_CostSaved_OptimizedCharacters.Name = "L_Caption_CostSaved_OptimizedCharacters";
            // 
            // L_Cost_OptimizedCharacters
            // 
            resources.ApplyResources(this.L_Cost_OptimizedCharacters, "L_Cost_OptimizedCharacters");
            this.L_Cost_OptimizedCharacters.Name = "L_Cost_OptimizedCharacters";
            // 
            // L_CostSaved_Characters
            // 
            resources.ApplyResources(this.L_CostSaved_Characters, "L_CostSaved_Characters");
            this.L_CostSaved_Characters.Name = "L_CostSaved_Characters";
            // 
            // L_Caption_CostSaved_Characters
            // 
            resources.ApplyResources(this.L_Caption_CostSaved_Characters, "L_Caption_CostSaved_Characters");
            this.L_Caption_CostSaved_Characters.Name = "L_Caption_CostSaved_Characters";
            // 
            // BP_Cost
            // 
            this.BP_Cost.BackgroundColor = System.Drawing.Color.Transparent;
            this.BP_Cost.BorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.BP_Cost.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.BP_Cost, "BP_Cost");
            this.BP_Cost.FullHeaderWidth = false;
            this.BP_Cost.HeadFillColorBottom = System.Drawing.Color.WhiteSmoke;
            this.BP_Cost.HeadFillColorTop = System.Drawing.Color.WhiteSmoke;
            this.BP_Cost.HeadFont = new System.Drawing.Font("Verdana", 8.25F);
            this.BP_Cost.HeadFontColor = System.Drawing.Color.Black;
            this.BP_Cost.HeadStringAlignment = System.Drawing.StringAlignment.Near;
            this.BP_Cost.Name = "BP_Cost";
            this.BP_Cost.RoundEdge = false;
            this.BP_Cost.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.L_Caption_Cost_Phrases, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.L_Cost_Phrases, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.L_Caption_Cost_Words, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.L_Cost_Words, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.L_Caption_Cost_Characters, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.L_Cost_Characters, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // L_Caption_Cost_Phrases
            // 
            resources.ApplyResources(this.L_Caption_Cost_Phrases, "L_Caption_Cost_Phrases");
            this.L_Caption_Cost_Phrases.Name = "L_Caption_Cost_Phrases";
            // 
            // L_Cost_Phrases
            // 
            resources.ApplyResources(this.L_Cost_Phrases, "L_Cost_Phrases");
            this.L_Cost_Phrases.Name = "L_Cost_Phrases";
            // 
            // L_Caption_Cost_Words
            // 
            resources.ApplyResources(this.L_Caption_Cost_Words, "L_Caption_Cost_Words");
            this.L_Caption_Cost_Words.Name = "L_Caption_Cost_Words";
            // 
            // L_Cost_Words
            // 
            resources.ApplyResources(this.L_Cost_Words, "L_Cost_Words");
            this.L_Cost_Words.Name = "L_Cost_Words";
            // 
            // L_Caption_Cost_Characters
            // 
            resources.ApplyResources(this.L_Caption_Cost_Characters, "L_Caption_Cost_Characters");
            this.L_Caption_Cost_Characters.Name = "L_Caption_Cost_Characters";
            // 
            // L_Cost_Characters
            // 
            resources.ApplyResources(this.L_Cost_Characters, "L_Cost_Characters");
            this.L_Cost_Characters.Name = "L_Cost_Characters";
            // 
            // BP_Result
            // 
            this.BP_Result.BackgroundColor = System.Drawing.Color.Transparent;
            this.BP_Result.BorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.BP_Result.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.BP_Result, "BP_Result");
            this.BP_Result.FullHeaderWidth = false;
            this.BP_Result.HeadFillColorBottom = System.Drawing.Color.WhiteSmoke;
            this.BP_Result.HeadFillColorTop = System.Drawing.Color.WhiteSmoke;
            this.BP_Result.HeadFont = new System.Drawing.Font("Verdana", 8.25F);
            this.BP_Result.HeadFontColor = System.Drawing.Color.Black;
            this.BP_Result.HeadStringAlignment = System.Drawing.StringAlignment.Near;
            this.BP_Result.Name = "BP_Result";
            this.BP_Result.RoundEdge = false;
            this.BP_Result.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.L_Caption_Result_Modified, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.L_Result_Modified, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.L_Caption_Result_AutoTranslated, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.L_Result_AutoTranslated, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.L_Result_ToOverride, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.L_Caption_Result_ToOverride, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.L_Result_Error, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.L_Caption_Result_Error, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.L_Result_NotFound, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.L_Caption_Result_NotFound, 0, 2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // L_Caption_Result_Error
            // 
            resources.ApplyResources(this.L_Caption_Result_Error, "L_Caption_Result_Error");
            this.L_Caption_Result_Error.Name = "L_Caption_Result_Error";
            // 
            // L_Caption_Result_Modified
            // 
            resources.ApplyResources(this.L_Caption_Result_Modified, "L_Caption_Result_Modified");
            this.L_Caption_Result_Modified.Name = "L_Caption_Result_Modified";
            // 
            // L_Result_Modified
            // 
            resources.ApplyResources(this.L_Result_Modified, "L_Result_Modified");
            this.L_Result_Modified.Name = "L_Result_Modified";
            // 
            // L_Caption_Result_NotFound
            // 
            resources.ApplyResources(this.L_Caption_Result_NotFound, "L_Caption_Result_NotFound");
            this.L_Caption_Result_NotFound.Name = "L_Caption_Result_NotFound";
            // 
            // L_Result_NotFound
            // 
            resources.ApplyResources(this.L_Result_NotFound, "L_Result_NotFound");
            this.L_Result_NotFound.Name = "L_Result_NotFound";
            // 
            // L_Caption_Result_AutoTranslated
            // 
            resources.ApplyResources(this.L_Caption_Result_AutoTranslated, "L_Caption_Result_AutoTranslated");
            this.L_Caption_Result_AutoTranslated.Name = "L_Caption_Result_AutoTranslated";
            // 
            // L_Result_AutoTranslated
            // 
            resources.ApplyResources(this.L_Result_AutoTranslated, "L_Result_AutoTranslated");
            this.L_Result_AutoTranslated.Name = "L_Result_AutoTranslated";
            // 
            // L_Result_Error
            // 
            resources.ApplyResources(this.L_Result_Error, "L_Result_Error");
            this.L_Result_Error.Name = "L_Result_Error";
            // 
            // L_Result_ToOverride
            // 
            resources.ApplyResources(this.L_Result_ToOverride, "L_Result_ToOverride");
            this.L_Result_ToOverride.Name = "L_Result_ToOverride";
            // 
            // L_Caption_Result_ToOverride
            // 
            resources.ApplyResources(this.L_Caption_Result_ToOverride, "L_Caption_Result_ToOverride");
            this.L_Caption_Result_ToOverride.Name = "L_Caption_Result_ToOverride";
            // 
            // TLP_Process
            // 
            resources.ApplyResources(this.TLP_Process, "TLP_Process");
            this.TLP_Process.Controls.Add(this.L_State, 0, 0);
            this.TLP_Process.Controls.Add(this.B_StartStop, 1, 1);
            this.TLP_Process.Controls.Add(this.PB_ProcessBar, 0, 1);
            this.TLP_Process.Name = "TLP_Process";
            // 
            // L_State
            // 
            resources.ApplyResources(this.L_State, "L_State");
            this.L_State.Name = "L_State";
            // 
            // P_Body
            // 
            this.P_Body.Controls.Add(this.P_Table);
            this.P_Body.Controls.Add(this.P_TableHead);
            resources.ApplyResources(this.P_Body, "P_Body");
            this.P_Body.Name = "P_Body";
            // 
            // P_TableHead
            // 
            this.P_TableHead.Controls.Add(this.B_ShowHideStatistics);
            this.P_TableHead.Controls.Add(this.L_Caption_Translations);
            resources.ApplyResources(this.P_TableHead, "P_TableHead");
            this.P_TableHead.Name = "P_TableHead";
            // 
            // B_ShowHideStatistics
            // 
            this.B_ShowHideStatistics.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.B_ShowHideStatistics, "B_ShowHideStatistics");
            this.B_ShowHideStatistics.BorderColor = System.Drawing.Color.Silver;
            this.B_ShowHideStatistics.CardClicked = false;
            this.B_ShowHideStatistics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_ShowHideStatistics.DescriptionColor = System.Drawing.Color.Black;
            this.B_ShowHideStatistics.HeadFont = new System.Drawing.Font("Segoe UI", 16F);
            this.B_ShowHideStatistics.Image = LSACreator.Properties.Resources.chart_16x16;
            this.B_ShowHideStatistics.ImageSize = 10;
            this.B_ShowHideStatistics.ItemMode = TBS.Controls.ItemMode.Check;
            this.B_ShowHideStatistics.MouseDownColor = System.Drawing.Color.FromArgb(216, 242, 254);
            this.B_ShowHideStatistics.Name = "B_ShowHideStatistics";
            this.B_ShowHideStatistics.Selected = true;
            this.B_ShowHideStatistics.TitleColor = System.Drawing.Color.Black;
            this.B_ShowHideStatistics.SelectChanged += new System.EventHandler(this.B_ShowHideStatistics_SelectChanged);
            this.B_ShowHideStatistics.Click += new System.EventHandler(this.B_ShowHideStatistics_SelectChanged);
            // 
            // L_Caption_Translations
            // 
            resources.ApplyResources(this.L_Caption_Translations, "L_Caption_Translations");
            this.L_Caption_Translations.Name = "L_Caption_Translations";
            // 
            // TranslateProcessPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Controls.Add(this.P_Head);
            this.Name = "TranslateProcessPage";
            this.SC_Table.Panel1.ResumeLayout(false);
            this.SC_Table.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SC_Table)).EndInit();
            this.SC_Table.ResumeLayout(false);
            this.P_Translations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Translations)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.P_TargetText.ResumeLayout(false);
            this.P_TargetText.PerformLayout();
            this.P_SourceText.ResumeLayout(false);
            this.P_SourceText.PerformLayout();
            this.P_Table.ResumeLayout(false);
            this.P_Head.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            if (StyleHelper.ChartsSupported) ((System.ComponentModel.ISupportInitialize)(this.C_Cost)).EndInit();
            if (StyleHelper.ChartsSupported) ((System.ComponentModel.ISupportInitialize)(this.C_Result)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.BP_TranslateStatistics.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.BP_CostSaved.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.BP_Cost.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.BP_Result.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.TLP_Process.ResumeLayout(false);
            this.TLP_Process.PerformLayout();
            this.P_Body.ResumeLayout(false);
            this.P_TableHead.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar PB_ProcessBar;
        private TBS.Controls.ColorPanel P_Table;
        /// <summary>
        /// Bound to m_records; allows single selection of full rows and does not let the user add
        /// or delete rows.
        /// </summary>
        private System.Windows.Forms.DataGridView DGV_Translations;
        private System.Windows.Forms.Button B_StartStop;
        private TBS.Controls.ColorPanel P_Head;
        private System.Windows.Forms.Label L_State;
        private TBS.Controls.BoxPanel BP_Cost;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label L_Caption_CostSaved_Cached;
        private System.Windows.Forms.Label L_Cost_Phrases;
        private System.Windows.Forms.Label L_Cost_Words;
        private System.Windows.Forms.Label L_Caption_Cost_Phrases;
        private System.Windows.Forms.Label L_Caption_Cost_Words;
        private System.Windows.Forms.Label L_Caption_Cost_Characters;
        private System.Windows.Forms.Label L_Cost_Characters;
        private System.Windows.Forms.Label L_Caption_CostSaved_Skipped;
        private System.Windows.Forms.Label L_Cost_Skipped;
        private TBS.Controls.BoxPanel BP_TranslateStatistics;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label L_Caption_Translator_Translated;
        private System.Windows.Forms.Label L_Translator_Translated;
        private System.Windows.Forms.Label L_Caption_Translator_Errors;
        private System.Windows.Forms.Label L_Translator_Errors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label L_Cost_Cached;
        private System.Windows.Forms.Label L_Caption_Translator_Time;
        private System.Windows.Forms.Label L_Translator_Time;
        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.Label L_Caption_Translations;
        private System.Windows.Forms.TableLayoutPanel TLP_Process;
        private System.Windows.Forms.Label L_Caption_CostSaved_OptimizedCharacters;
        private System.Windows.Forms.Label L_Cost_OptimizedCharacters;
        private System.Windows.Forms.SplitContainer SC_Table;
        private TBS.Controls.ColorPanel P_Translations;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private TBS.Controls.ColorPanel P_TargetText;
        /// <summary>
        /// Editable mirror of the current record's target text, written back on LostFocus.
        /// </summary>
        private System.Windows.Forms.TextBox TB_TargetText;
        private System.Windows.Forms.Label L_Caption_TargetValue;
        private System.Windows.Forms.Label L_Caption_SourceValue;
        private TBS.Controls.ColorPanel P_SourceText;
        private System.Windows.Forms.TextBox TB_SourceText;
        /// <summary>
        /// First column (index 0); a current cell here counts as no selection.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn DGVC_Override;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVC_Count;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVC_SourceValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVC_TargetLanguage;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVC_Status;
        private TBS.Controls.BoxPanel BP_CostSaved;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private TBS.Controls.BoxPanel BP_Result;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label L_Caption_Result_Error;
        private System.Windows.Forms.Label L_Caption_Result_Modified;
        private System.Windows.Forms.Label L_Result_Modified;
        private System.Windows.Forms.Label L_Caption_Result_NotFound;
        private System.Windows.Forms.Label L_Result_NotFound;
        private System.Windows.Forms.Label L_Caption_Result_AutoTranslated;
        private System.Windows.Forms.Label L_Result_AutoTranslated;
        private System.Windows.Forms.Label L_Result_Error;
        private System.Windows.Forms.Label L_Result_ToOverride;
        private System.Windows.Forms.Label L_Caption_Result_ToOverride;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// Pie chart that is populated only when charts are supported.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart C_Cost;
        private System.Windows.Forms.DataVisualization.Charting.Chart C_Result;
        private System.Windows.Forms.Label L_CostSaved_Characters;
        private System.Windows.Forms.Label L_Caption_CostSaved_Characters;
        private System.Windows.Forms.Panel P_TableHead;
        private TBS.Controls.CardItem B_ShowHideStatistics;

        #endregion
    }
}
