namespace LSACreator.Forms.Pages
{
    partial class CultureSelectPage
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
            this.LB_Cultures = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // LB_Cultures
            // 
            this.LB_Cultures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_Cultures.FormattingEnabled = true;
            this.LB_Cultures.IntegralHeight = false;
            this.LB_Cultures.Name = "LB_Cultures";
            this.LB_Cultures.TabIndex = 0;
            // 
            // CultureSelectPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LB_Cultures);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CultureSelectPage";
            this.Size = new System.Drawing.Size(300, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox LB_Cultures;
    }
}
