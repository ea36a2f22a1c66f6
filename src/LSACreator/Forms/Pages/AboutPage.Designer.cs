namespace LSACreator.Forms.Pages
{
    partial class AboutPage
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
            this.LIC_License = new LSACreator.Forms.Controls.LicenseInfoControl();
            this.L_ProductVersion = new System.Windows.Forms.Label();
            this.L_ProductName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LIC_License
            // 
            this.LIC_License.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LIC_License.FullMode = true;
            this.LIC_License.Name = "LIC_License";
            this.LIC_License.TabIndex = 2;
            // 
            // L_ProductVersion
            // 
            this.L_ProductVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_ProductVersion.Name = "L_ProductVersion";
            this.L_ProductVersion.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.L_ProductVersion.Size = new System.Drawing.Size(520, 24);
            this.L_ProductVersion.TabIndex = 1;
            this.L_ProductVersion.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // L_ProductName
            // 
            this.L_ProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_ProductName.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.L_ProductName.Name = "L_ProductName";
            this.L_ProductName.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.L_ProductName.Size = new System.Drawing.Size(520, 32);
            this.L_ProductName.TabIndex = 0;
            this.L_ProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AboutPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LIC_License);
            this.Controls.Add(this.L_ProductVersion);
            this.Controls.Add(this.L_ProductName);
            this.MinimumSize = new System.Drawing.Size(520, 320);
            this.Name = "AboutPage";
            this.Size = new System.Drawing.Size(520, 320);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label L_ProductName;
        private System.Windows.Forms.Label L_ProductVersion;
        private LSACreator.Forms.Controls.LicenseInfoControl LIC_License;
    }
}
