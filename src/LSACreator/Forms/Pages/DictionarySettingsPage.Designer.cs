namespace LSACreator.Forms.Pages
{
    partial class DictionarySettingsPage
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
            this.LV_Dictionaries = new System.Windows.Forms.ListView();
            this.CH_SourceLanguage = new System.Windows.Forms.ColumnHeader();
            this.CH_TargetLanguage = new System.Windows.Forms.ColumnHeader();
            this.CH_DictionaryFilePath = new System.Windows.Forms.ColumnHeader();
            this.TLP_Details = new System.Windows.Forms.TableLayoutPanel();
            this.L_Caption_SourceLanguage = new System.Windows.Forms.Label();
            this.CB_SourceLanguage = new System.Windows.Forms.ComboBox();
            this.L_Caption_TargetLanguage = new System.Windows.Forms.Label();
            this.CB_TargetLanguage = new System.Windows.Forms.ComboBox();
            this.L_Caption_DictionaryFilePath = new System.Windows.Forms.Label();
            this.TB_DictionaryFilePath = new System.Windows.Forms.TextBox();
            this.B_Browse = new System.Windows.Forms.Button();
            this.TLP_Details.SuspendLayout();
            this.SuspendLayout();
            // 
            // LV_Dictionaries
            // 
            this.LV_Dictionaries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_SourceLanguage,
            this.CH_TargetLanguage,
            this.CH_DictionaryFilePath});
            this.LV_Dictionaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Dictionaries.FullRowSelect = true;
            this.LV_Dictionaries.HideSelection = false;
            this.LV_Dictionaries.MultiSelect = false;
            this.LV_Dictionaries.Name = "LV_Dictionaries";
            this.LV_Dictionaries.TabIndex = 0;
            this.LV_Dictionaries.UseCompatibleStateImageBehavior = false;
            this.LV_Dictionaries.View = System.Windows.Forms.View.Details;
            this.LV_Dictionaries.SelectedIndexChanged += new System.EventHandler(this.LV_Dictionaries_SelectedIndexChanged);
            // 
            // CH_SourceLanguage
            // 
            this.CH_SourceLanguage.Width = 200;
            // 
            // CH_TargetLanguage
            // 
            this.CH_TargetLanguage.Width = 200;
            // 
            // CH_DictionaryFilePath
            // 
            this.CH_DictionaryFilePath.Text = "File";
            this.CH_DictionaryFilePath.Width = 280;
            // 
            // TLP_Details
            // 
            this.TLP_Details.ColumnCount = 3;
            this.TLP_Details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLP_Details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLP_Details.Controls.Add(this.L_Caption_SourceLanguage, 0, 0);
            this.TLP_Details.Controls.Add(this.CB_SourceLanguage, 1, 0);
            this.TLP_Details.Controls.Add(this.L_Caption_TargetLanguage, 0, 1);
            this.TLP_Details.Controls.Add(this.CB_TargetLanguage, 1, 1);
            this.TLP_Details.Controls.Add(this.L_Caption_DictionaryFilePath, 0, 2);
            this.TLP_Details.Controls.Add(this.TB_DictionaryFilePath, 1, 2);
            this.TLP_Details.Controls.Add(this.B_Browse, 2, 2);
            this.TLP_Details.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TLP_Details.Name = "TLP_Details";
            this.TLP_Details.Padding = new System.Windows.Forms.Padding(3);
            this.TLP_Details.RowCount = 3;
            this.TLP_Details.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.TLP_Details.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.TLP_Details.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.TLP_Details.Size = new System.Drawing.Size(700, 93);
            this.TLP_Details.TabIndex = 1;
            // 
            // L_Caption_SourceLanguage
            // 
            this.L_Caption_SourceLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.L_Caption_SourceLanguage.AutoSize = true;
            this.L_Caption_SourceLanguage.Name = "L_Caption_SourceLanguage";
            this.L_Caption_SourceLanguage.TabIndex = 0;
            // 
            // CB_SourceLanguage
            // 
            this.TLP_Details.SetColumnSpan(this.CB_SourceLanguage, 2);
            this.CB_SourceLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_SourceLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_SourceLanguage.FormattingEnabled = true;
            this.CB_SourceLanguage.Name = "CB_SourceLanguage";
            this.CB_SourceLanguage.TabIndex = 1;
            this.CB_SourceLanguage.SelectedIndexChanged += new System.EventHandler(this.CB_SourceLanguage_SelectedIndexChanged);
            // 
            // L_Caption_TargetLanguage
            // 
            this.L_Caption_TargetLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.L_Caption_TargetLanguage.AutoSize = true;
            this.L_Caption_TargetLanguage.Name = "L_Caption_TargetLanguage";
            this.L_Caption_TargetLanguage.TabIndex = 2;
            // 
            // CB_TargetLanguage
            // 
            this.TLP_Details.SetColumnSpan(this.CB_TargetLanguage, 2);
            this.CB_TargetLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_TargetLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_TargetLanguage.FormattingEnabled = true;
            this.CB_TargetLanguage.Name = "CB_TargetLanguage";
            this.CB_TargetLanguage.TabIndex = 3;
            this.CB_TargetLanguage.SelectedIndexChanged += new System.EventHandler(this.CB_TargetLanguage_SelectedIndexChanged);
            // 
            // L_Caption_DictionaryFilePath
            // 
            this.L_Caption_DictionaryFilePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.L_Caption_DictionaryFilePath.AutoSize = true;
            this.L_Caption_DictionaryFilePath.Name = "L_Caption_DictionaryFilePath";
            this.L_Caption_DictionaryFilePath.TabIndex = 4;
            this.L_Caption_DictionaryFilePath.Text = "File";
            // 
            // TB_DictionaryFilePath
            // 
            this.TB_DictionaryFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_DictionaryFilePath.Name = "TB_DictionaryFilePath";
            this.TB_DictionaryFilePath.TabIndex = 5;
            this.TB_DictionaryFilePath.TextChanged += new System.EventHandler(this.TB_DictionaryFilePath_TextChanged);
            // 
            // B_Browse
            // 
            this.B_Browse.Name = "B_Browse";
            this.B_Browse.Size = new System.Drawing.Size(30, 22);
            this.B_Browse.TabIndex = 6;
            this.B_Browse.Text = "...";
            this.B_Browse.UseVisualStyleBackColor = true;
            this.B_Browse.Click += new System.EventHandler(this.B_Browse_Click);
            // 
            // DictionarySettingsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LV_Dictionaries);
            this.Controls.Add(this.TLP_Details);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "DictionarySettingsPage";
            this.Size = new System.Drawing.Size(700, 320);
            this.TLP_Details.ResumeLayout(false);
            this.TLP_Details.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView LV_Dictionaries;
        private System.Windows.Forms.ColumnHeader CH_SourceLanguage;
        private System.Windows.Forms.ColumnHeader CH_TargetLanguage;
        private System.Windows.Forms.ColumnHeader CH_DictionaryFilePath;
        private System.Windows.Forms.TableLayoutPanel TLP_Details;
        private System.Windows.Forms.Label L_Caption_SourceLanguage;
        private System.Windows.Forms.ComboBox CB_SourceLanguage;
        private System.Windows.Forms.Label L_Caption_TargetLanguage;
        private System.Windows.Forms.ComboBox CB_TargetLanguage;
        private System.Windows.Forms.Label L_Caption_DictionaryFilePath;
        private System.Windows.Forms.TextBox TB_DictionaryFilePath;
        private System.Windows.Forms.Button B_Browse;
    }
}
