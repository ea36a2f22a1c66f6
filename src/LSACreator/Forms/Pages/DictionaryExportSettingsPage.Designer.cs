namespace LSACreator.Forms.Pages
{
    partial class DictionaryExportSettingsPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictionaryExportSettingsPage));
            this.TLP_Panel = new System.Windows.Forms.TableLayoutPanel();
            this.L_Caption_ValueColumn = new System.Windows.Forms.Label();
            this.CB_KeyColumn = new System.Windows.Forms.ComboBox();
            this.CB_ValueColumn = new System.Windows.Forms.ComboBox();
            this.L_Caption_KeyColumn = new System.Windows.Forms.Label();
            this.CB_OpenExportedFile = new System.Windows.Forms.CheckBox();
            this.CB_ApplayListFilters = new System.Windows.Forms.CheckBox();
            this.CB_IgnoreEmptyValues = new System.Windows.Forms.CheckBox();
            this.TLP_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLP_Panel
            // 
            resources.ApplyResources(this.TLP_Panel, "TLP_Panel");
            this.TLP_Panel.Controls.Add(this.L_Caption_ValueColumn, 0, 1);
            this.TLP_Panel.Controls.Add(this.CB_KeyColumn, 1, 0);
            this.TLP_Panel.Controls.Add(this.CB_ValueColumn, 1, 1);
            this.TLP_Panel.Controls.Add(this.L_Caption_KeyColumn, 0, 0);
            this.TLP_Panel.Controls.Add(this.CB_OpenExportedFile, 0, 5);
            this.TLP_Panel.Controls.Add(this.CB_ApplayListFilters, 0, 3);
            this.TLP_Panel.Controls.Add(this.CB_IgnoreEmptyValues, 1, 5);
            this.TLP_Panel.Name = "TLP_Panel";
            // 
            // L_Caption_ValueColumn
            // 
            resources.ApplyResources(this.L_Caption_ValueColumn, "L_Caption_ValueColumn");
            this.L_Caption_ValueColumn.Name = "L_Caption_ValueColumn";
            // 
            // CB_KeyColumn
            // 
            resources.ApplyResources(this.CB_KeyColumn, "CB_KeyColumn");
            this.CB_KeyColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_KeyColumn.FormattingEnabled = true;
            this.CB_KeyColumn.Name = "CB_KeyColumn";
            // 
            // CB_ValueColumn
            // 
            resources.ApplyResources(this.CB_ValueColumn, "CB_ValueColumn");
            this.CB_ValueColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_ValueColumn.FormattingEnabled = true;
            this.CB_ValueColumn.Name = "CB_ValueColumn";
            // 
            // L_Caption_KeyColumn
            // 
            resources.ApplyResources(this.L_Caption_KeyColumn, "L_Caption_KeyColumn");
            this.L_Caption_KeyColumn.Name = "L_Caption_KeyColumn";
            // 
            // CB_OpenExportedFile
            // 
            resources.ApplyResources(this.CB_OpenExportedFile, "CB_OpenExportedFile");
            this.CB_OpenExportedFile.Checked = true;
            this.CB_OpenExportedFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TLP_Panel.SetColumnSpan(this.CB_OpenExportedFile, 2);
            this.CB_OpenExportedFile.Name = "CB_OpenExportedFile";
            this.CB_OpenExportedFile.UseVisualStyleBackColor = true;
            // 
            // CB_ApplayListFilters
            // 
            resources.ApplyResources(this.CB_ApplayListFilters, "CB_ApplayListFilters");
            this.TLP_Panel.SetColumnSpan(this.CB_ApplayListFilters, 2);
            this.CB_ApplayListFilters.Name = "CB_ApplayListFilters";
            this.CB_ApplayListFilters.UseVisualStyleBackColor = true;
            // 
            // CB_IgnoreEmptyValues
            // 
            resources.ApplyResources(this.CB_IgnoreEmptyValues, "CB_IgnoreEmptyValues");
            this.CB_IgnoreEmptyValues.Checked = true;
            this.CB_IgnoreEmptyValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TLP_Panel.SetColumnSpan(this.CB_IgnoreEmptyValues, 2);
            this.CB_IgnoreEmptyValues.Name = "CB_IgnoreEmptyValues";
            this.CB_IgnoreEmptyValues.UseVisualStyleBackColor = true;
            // 
            // DictionaryExportSettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TLP_Panel);
            this.MaximumSize = new System.Drawing.Size(443, 151);
            this.MinimumSize = new System.Drawing.Size(443, 151);
            this.Name = "DictionaryExportSettingsPage";
            this.TLP_Panel.ResumeLayout(false);
            this.TLP_Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TLP_Panel;
        private System.Windows.Forms.Label L_Caption_ValueColumn;
        private System.Windows.Forms.ComboBox CB_KeyColumn;
        private System.Windows.Forms.ComboBox CB_ValueColumn;
        private System.Windows.Forms.Label L_Caption_KeyColumn;
        private System.Windows.Forms.CheckBox CB_IgnoreEmptyValues;
        private System.Windows.Forms.CheckBox CB_OpenExportedFile;
        private System.Windows.Forms.CheckBox CB_ApplayListFilters;
    }
}
