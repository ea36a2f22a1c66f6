namespace LSACreator.Forms.Pages
{
    partial class CopyColumnDataSettingsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyColumnDataSettingsPage));
            this.TLP_Panel = new System.Windows.Forms.TableLayoutPanel();
            this.CB_ApplayListFilters = new System.Windows.Forms.CheckBox();
            this.L_Caption_TargerColumn = new System.Windows.Forms.Label();
            this.CB_SourceColumn = new System.Windows.Forms.ComboBox();
            this.CB_TargerColumn = new System.Windows.Forms.ComboBox();
            this.L_Caption_SourceColumn = new System.Windows.Forms.Label();
            this.CB_OverrideExistingValues = new System.Windows.Forms.CheckBox();
            this.TLP_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLP_Panel
            // 
            resources.ApplyResources(this.TLP_Panel, "TLP_Panel");
            this.TLP_Panel.Controls.Add(this.CB_ApplayListFilters, 0, 4);
            this.TLP_Panel.Controls.Add(this.L_Caption_TargerColumn, 0, 1);
            this.TLP_Panel.Controls.Add(this.CB_SourceColumn, 1, 0);
            this.TLP_Panel.Controls.Add(this.CB_TargerColumn, 1, 1);
            this.TLP_Panel.Controls.Add(this.L_Caption_SourceColumn, 0, 0);
            this.TLP_Panel.Controls.Add(this.CB_OverrideExistingValues, 0, 3);
            this.TLP_Panel.Name = "TLP_Panel";
            // 
            // CB_ApplayListFilters
            // 
            resources.ApplyResources(this.CB_ApplayListFilters, "CB_ApplayListFilters");
            this.TLP_Panel.SetColumnSpan(this.CB_ApplayListFilters, 2);
            this.CB_ApplayListFilters.Name = "CB_ApplayListFilters";
            this.CB_ApplayListFilters.UseVisualStyleBackColor = true;
            // 
            // L_Caption_TargerColumn
            // 
            resources.ApplyResources(this.L_Caption_TargerColumn, "L_Caption_TargerColumn");
            this.L_Caption_TargerColumn.Name = "L_Caption_TargerColumn";
            // 
            // CB_SourceColumn
            // 
            resources.ApplyResources(this.CB_SourceColumn, "CB_SourceColumn");
            this.CB_SourceColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_SourceColumn.FormattingEnabled = true;
            this.CB_SourceColumn.Name = "CB_SourceColumn";
            // 
            // CB_TargerColumn
            // 
            resources.ApplyResources(this.CB_TargerColumn, "CB_TargerColumn");
            this.CB_TargerColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_TargerColumn.FormattingEnabled = true;
            this.CB_TargerColumn.Name = "CB_TargerColumn";
            // 
            // L_Caption_SourceColumn
            // 
            resources.ApplyResources(this.L_Caption_SourceColumn, "L_Caption_SourceColumn");
            this.L_Caption_SourceColumn.Name = "L_Caption_SourceColumn";
            // 
            // CB_OverrideExistingValues
            // 
            resources.ApplyResources(this.CB_OverrideExistingValues, "CB_OverrideExistingValues");
            this.TLP_Panel.SetColumnSpan(this.CB_OverrideExistingValues, 2);
            this.CB_OverrideExistingValues.Name = "CB_OverrideExistingValues";
            this.CB_OverrideExistingValues.UseVisualStyleBackColor = true;
            // 
            // CopyColumnDataSettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TLP_Panel);
            this.MaximumSize = new System.Drawing.Size(443, 130);
            this.MinimumSize = new System.Drawing.Size(443, 130);
            this.Name = "CopyColumnDataSettingsPage";
            this.TLP_Panel.ResumeLayout(false);
            this.TLP_Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TLP_Panel;
        private System.Windows.Forms.Label L_Caption_TargerColumn;
        private System.Windows.Forms.ComboBox CB_SourceColumn;
        private System.Windows.Forms.ComboBox CB_TargerColumn;
        private System.Windows.Forms.Label L_Caption_SourceColumn;
        private System.Windows.Forms.CheckBox CB_OverrideExistingValues;
        private System.Windows.Forms.CheckBox CB_ApplayListFilters;
    }
}
