/*
 * A page for editing a string-to-string dictionary in a grid, with a side panel showing the
 * current row's two values in text boxes. The constructor copies each pair into a bindable list of
 * records that the grid edits. Changing the current cell or ending an edit refills the text boxes,
 * and leaving a text box writes its text back to the current row. Apply rebuilds the original
 * dictionary from the records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TBS;
using TBS.Collections.ObjectModel;
using TBS.Forms;
using TBS.Reflection;

namespace LSACreator.Forms.Pages
{
    public class DictionaryEditorPage : Page
    {
        /// <summary>
        /// Bound list behind the grid and shared as the owner of every record, so each record can
        /// check its source value against the others.
        /// </summary>
        private SortableBindingList<DictionaryRecord> TableRecords { get; set; }

        public Dictionary<string, string> Dictionary { get; private set; }

        /// <summary>
        /// Row of the current cell, or null when the grid has no current cell.
        /// </summary>
        private DataGridViewRow SelectedTableRecord =>
            DGV_Dictionary.CurrentCell != null
            ? DGV_Dictionary.CurrentCell.OwningRow
            : null;
        private DictionaryRecord SelectedTableRecordValue =>
            SelectedTableRecord != null
            ? SelectedTableRecord.DataBoundItem as DictionaryRecord
            : null;

        public DictionaryEditorPage(Dictionary<string, string> dictionary)
        {
            InitializeComponent();
            InitalizeOkApplayCancelBottomMenu();

            Dictionary = dictionary;
            TableRecords = new SortableBindingList<DictionaryRecord>();
            // Rows the grid adds get a record owned by this same list, so they take part in the
            // duplicate-source check.
            TableRecords.AddingNew += (s, e) => e.NewObject = new DictionaryRecord(TableRecords);

            foreach (var kvp in dictionary)
                TableRecords.Add(new DictionaryRecord(TableRecords, kvp.Key, kvp.Value));

            // Column bindings are set from the record's SourceValue and TargetValue properties,
            // and AutoGenerateColumns is turned off so only these two columns appear.
            this.DGVC_SourceValue.DataPropertyName = TBS.Reflection.Property.Name<DictionaryRecord, string>(m => m.SourceValue);
            this.DGVC_TargetValue.DataPropertyName = TBS.Reflection.Property.Name<DictionaryRecord, string>(m => m.TargetValue);

            this.DGV_Dictionary.AutoGenerateColumns = false;
            this.DGV_Dictionary.DataSource = TableRecords;
            this.DGV_Dictionary.DataError += DGV_Dictionary_DataError;
            this.DGV_Dictionary.CellFormatting += StyleHelper.DGV_CellFormatting;
            this.DGV_Dictionary.CurrentCellChanged += DGV_Dictionary_CurrentCellChanged;
            this.DGV_Dictionary.CellBeginEdit += DGV_Dictionary_CellBeginEdit;
            this.DGV_Dictionary.CellEndEdit += DGV_Dictionary_CellEndEdit;
            this.DGV_Dictionary.ShowCellErrors = true;
        }

        protected override bool Apply()
        {
            // Commits a cell still being edited so its value reaches its record before the copy.
            DGV_Dictionary.EndEdit();

            // The dictionary passed in is cleared and refilled in place rather than replaced.
            Dictionary.Clear();
            foreach (var record in TableRecords)
            {
                // Rows with a null source (new rows never given one) are skipped, and on duplicate
                // sources the first row wins; e.g. ("a","x"), ("a","y"), (null,"z") yields only
                // a→x.
                if (record.SourceValue != null && !Dictionary.ContainsKey(record.SourceValue))
                    Dictionary.Add(record.SourceValue, record.TargetValue);
            }

            return base.Apply();
        }

        private void RefreshTableDetails()
        {
            var record = SelectedTableRecordValue;
            // The details pane is collapsed while no row is current.
            SC_Table.Panel2Collapsed = (record == null);

            if (record != null)
            {
                // LostFocus handlers are detached around each Text assignment so that refilling a
                // box does not run them and write back into the grid.
                TB_SourceText.LostFocus -= TB_SourceText_LostFocus;
                TB_SourceText.Text = record.SourceValue;
                TB_SourceText.LostFocus += TB_SourceText_LostFocus;

                TB_TargetText.LostFocus -= TB_TargetText_LostFocus;
                TB_TargetText.Text = record.TargetValue;
                TB_TargetText.LostFocus += TB_TargetText_LostFocus;
            }
        }

        private void DGV_Dictionary_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Runs on grid data errors, such as an exception from a record setter, and sets Cancel
            // on the event.
            e.Cancel = true;
        }

        private void DGV_Dictionary_CurrentCellChanged(object sender, EventArgs e)
        {
            RefreshTableDetails();
        }
        private void DGV_Dictionary_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Editing the target cell of a row whose source cell is null is refused, and the
            // source cell is selected instead, matching the TargetValue setter's rule.
            if (e.ColumnIndex == this.DGVC_TargetValue.Index
                && DGV_Dictionary[this.DGVC_SourceValue.Index, e.RowIndex].Value == null)
            {
                this.DGV_Dictionary[this.DGVC_SourceValue.Index, e.RowIndex].Selected = true;
                e.Cancel = true;
            }
        }

        private void DGV_Dictionary_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            RefreshTableDetails();
        }

        private void TB_SourceText_LostFocus(object sender, EventArgs e)
        {
            if (DGV_Dictionary.CurrentRow != null)
                DGV_Dictionary.CurrentRow.Cells[this.DGVC_SourceValue.Index].Value = TB_SourceText.Text;
        }

        private void TB_TargetText_LostFocus(object sender, EventArgs e)
        {
            if (DGV_Dictionary.CurrentRow != null)
                DGV_Dictionary.CurrentRow.Cells[this.DGVC_TargetValue.Index].Value = TB_TargetText.Text;
        }

        /// <summary>
        /// One grid row: a source/target pair plus the list it belongs to.
        /// </summary>
        private class DictionaryRecord
        {
            private string _sourceValue;
            private string _targetValue;

            private IEnumerable<DictionaryRecord> Owner { get; set; }

            public DictionaryRecord(IEnumerable<DictionaryRecord> owner) : this(owner, null, null) { }
            public DictionaryRecord(IEnumerable<DictionaryRecord> owner, string source, string target)
            {
                this.Owner = owner;
                _sourceValue = source;
                _targetValue = target;
            }

            public string SourceValue
            {
                get => _sourceValue;
                set
                {
                    // Input is trimmed and null becomes an empty string, so " a " is stored as "a"
                    // and a set source is never null again.
                    value = value != null ? value.Trim() : String.Empty;
                    // Counts other records (those whose source differs from this one's current
                    // source) that already hold the new value, and throws when that count is
                    // exactly one.
                    if (Owner.Count(x => x.SourceValue != _sourceValue && x.SourceValue == value) == 1)
                        throw new Exception();

                    _sourceValue = value;
                }
            }
            public string TargetValue
            {
                get => _targetValue;
                set
                {
                    // A target may only be set once the source has been set; a new record starts
                    // with a null source.
                    if (SourceValue == null)
                        throw new Exception();

                    _targetValue = value != null ? value.Trim() : String.Empty;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictionaryEditorPage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SC_Table = new System.Windows.Forms.SplitContainer();
            this.P_Translations = new TBS.Controls.ColorPanel();
            this.DGV_Dictionary = new System.Windows.Forms.DataGridView();
            this.DGVC_SourceValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVC_TargetValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.P_TargetText = new TBS.Controls.ColorPanel();
            this.TB_TargetText = new System.Windows.Forms.TextBox();
            this.L_Caption_TargetValue = new System.Windows.Forms.Label();
            this.L_Caption_SourceValue = new System.Windows.Forms.Label();
            this.P_SourceText = new TBS.Controls.ColorPanel();
            this.TB_SourceText = new System.Windows.Forms.TextBox();
            this.colorPanel1 = new TBS.Controls.ColorPanel();
            ((System.ComponentModel.ISupportInitialize)(this.SC_Table)).BeginInit();
            this.SC_Table.Panel1.SuspendLayout();
            this.SC_Table.Panel2.SuspendLayout();
            this.SC_Table.SuspendLayout();
            this.P_Translations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Dictionary)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.P_TargetText.SuspendLayout();
            this.P_SourceText.SuspendLayout();
            this.colorPanel1.SuspendLayout();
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
            this.P_Translations.Controls.Add(this.DGV_Dictionary);
            resources.ApplyResources(this.P_Translations, "P_Translations");
            this.P_Translations.Name = "P_Translations";
            // 
            // DGV_Dictionary
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Dictionary.AllowUserToResizeRows = false;
            this.DGV_Dictionary.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Dictionary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGV_Dictionary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DGV_Dictionary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Dictionary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGVC_SourceValue,
            this.DGVC_TargetValue});
            this.DGV_Dictionary.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DGV_Dictionary, "DGV_Dictionary");
            this.DGV_Dictionary.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(203)))), ((int)(((byte)(211)))));
            this.DGV_Dictionary.MultiSelect = false;
            this.DGV_Dictionary.Name = "DGV_Dictionary";
            this.DGV_Dictionary.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DGV_Dictionary.RowHeadersVisible = false;
            this.DGV_Dictionary.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.DGV_Dictionary.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Dictionary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Dictionary.VirtualMode = true;
            // 
            // DGVC_SourceValue
            // 
            this.DGVC_SourceValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DGVC_SourceValue.DataPropertyName = "SourceValue";
            this.DGVC_SourceValue.FillWeight = 50F;
            resources.ApplyResources(this.DGVC_SourceValue, "DGVC_SourceValue");
            this.DGVC_SourceValue.Name = "DGVC_SourceValue";
            this.DGVC_SourceValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DGVC_TargetValue
            // 
            this.DGVC_TargetValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DGVC_TargetValue.DataPropertyName = "TargetValue";
            this.DGVC_TargetValue.FillWeight = 50F;
            resources.ApplyResources(this.DGVC_TargetValue, "DGVC_TargetValue");
            this.DGVC_TargetValue.Name = "DGVC_TargetValue";
            this.DGVC_TargetValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            this.TB_SourceText.TabStop = false;
            // 
            // colorPanel1
            // 
            this.colorPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.colorPanel1.Controls.Add(this.SC_Table);
            resources.ApplyResources(this.colorPanel1, "colorPanel1");
            this.colorPanel1.Name = "colorPanel1";
            // 
            // DictionaryEditorPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.colorPanel1);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "DictionaryEditorPage";
            resources.ApplyResources(this, "$this");
            this.SC_Table.Panel1.ResumeLayout(false);
            this.SC_Table.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SC_Table)).EndInit();
            this.SC_Table.ResumeLayout(false);
            this.P_Translations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Dictionary)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.P_TargetText.ResumeLayout(false);
            this.P_TargetText.PerformLayout();
            this.P_SourceText.ResumeLayout(false);
            this.P_SourceText.PerformLayout();
            this.colorPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TBS.Controls.ColorPanel colorPanel1;
        private System.Windows.Forms.SplitContainer SC_Table;
        private TBS.Controls.ColorPanel P_Translations;
        private System.Windows.Forms.DataGridView DGV_Dictionary;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private TBS.Controls.ColorPanel P_TargetText;
        private System.Windows.Forms.TextBox TB_TargetText;
        private System.Windows.Forms.Label L_Caption_TargetValue;
        private System.Windows.Forms.Label L_Caption_SourceValue;
        private TBS.Controls.ColorPanel P_SourceText;
        private System.Windows.Forms.TextBox TB_SourceText;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVC_SourceValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVC_TargetValue;
    }
}
