namespace LSACreator.Forms.Pages
{
    partial class GoogleTranslateSettingsPage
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
            this.TLP_Panel = new System.Windows.Forms.TableLayoutPanel();
            this.L_Caption_APIKey = new System.Windows.Forms.Label();
            this.TB_APIKey = new System.Windows.Forms.TextBox();
            this.TLP_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLP_Panel
            // 
            this.TLP_Panel.ColumnCount = 2;
            this.TLP_Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLP_Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Panel.Controls.Add(this.L_Caption_APIKey, 0, 0);
            this.TLP_Panel.Controls.Add(this.TB_APIKey, 1, 0);
            this.TLP_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Panel.Name = "TLP_Panel";
            this.TLP_Panel.Padding = new System.Windows.Forms.Padding(6);
            this.TLP_Panel.RowCount = 2;
            this.TLP_Panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLP_Panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Panel.TabIndex = 0;
            // 
            // L_Caption_APIKey
            // 
            this.L_Caption_APIKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.L_Caption_APIKey.AutoSize = true;
            this.L_Caption_APIKey.Name = "L_Caption_APIKey";
            this.L_Caption_APIKey.TabIndex = 0;
            this.L_Caption_APIKey.Text = "API key:";
            // 
            // TB_APIKey
            // 
            this.TB_APIKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_APIKey.Name = "TB_APIKey";
            this.TB_APIKey.TabIndex = 1;
            // 
            // GoogleTranslateSettingsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TLP_Panel);
            this.MaximumSize = new System.Drawing.Size(443, 50);
            this.MinimumSize = new System.Drawing.Size(443, 50);
            this.Name = "GoogleTranslateSettingsPage";
            this.Size = new System.Drawing.Size(443, 50);
            this.TLP_Panel.ResumeLayout(false);
            this.TLP_Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TLP_Panel;
        private System.Windows.Forms.Label L_Caption_APIKey;
        private System.Windows.Forms.TextBox TB_APIKey;
    }
}
