namespace LSACreator.Forms.Pages
{
    partial class SpreadsheetExportSettingsPage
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadsheetExportSettingsPage));
            this.TLP_Panel = new System.Windows.Forms.TableLayoutPanel();
            this.CB_OpenExportedFile = new System.Windows.Forms.CheckBox();
            this.CB_ApplayListFilters = new System.Windows.Forms.CheckBox();
            this.CB_IncludeCommentColumns = new System.Windows.Forms.CheckBox();
            this.TLP_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLP_Panel
            // 
            resources.ApplyResources(this.TLP_Panel, "TLP_Panel");
            this.TLP_Panel.Controls.Add(this.CB_OpenExportedFile, 0, 2);
            this.TLP_Panel.Controls.Add(this.CB_ApplayListFilters, 0, 1);
            this.TLP_Panel.Controls.Add(this.CB_IncludeCommentColumns, 0, 0);
            this.TLP_Panel.Name = "TLP_Panel";
            // 
            // CB_OpenExportedFile
            // 
            resources.ApplyResources(this.CB_OpenExportedFile, "CB_OpenExportedFile");
            this.CB_OpenExportedFile.Checked = true;
            this.CB_OpenExportedFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_OpenExportedFile.Name = "CB_OpenExportedFile";
            this.CB_OpenExportedFile.UseVisualStyleBackColor = true;
            // 
            // CB_ApplayListFilters
            // 
            resources.ApplyResources(this.CB_ApplayListFilters, "CB_ApplayListFilters");
            this.CB_ApplayListFilters.Name = "CB_ApplayListFilters";
            this.CB_ApplayListFilters.UseVisualStyleBackColor = true;
            // 
            // CB_IncludeCommentColumns
            // 
            resources.ApplyResources(this.CB_IncludeCommentColumns, "CB_IncludeCommentColumns");
            this.CB_IncludeCommentColumns.Name = "CB_IncludeCommentColumns";
            this.CB_IncludeCommentColumns.UseVisualStyleBackColor = true;
            // 
            // SpreadsheetExportSettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TLP_Panel);
            this.MaximumSize = new System.Drawing.Size(443, 100);
            this.MinimumSize = new System.Drawing.Size(443, 100);
            this.Name = "SpreadsheetExportSettingsPage";
            this.TLP_Panel.ResumeLayout(false);
            this.TLP_Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TLP_Panel;
        private System.Windows.Forms.CheckBox CB_OpenExportedFile;
        private System.Windows.Forms.CheckBox CB_ApplayListFilters;
        private System.Windows.Forms.CheckBox CB_IncludeCommentColumns;
    }
}
