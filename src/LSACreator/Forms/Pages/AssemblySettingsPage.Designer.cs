namespace LSACreator.Forms.Pages
{
    partial class AssemblySettingsPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssemblySettingsPage));
            this.TLP_Main = new System.Windows.Forms.TableLayoutPanel();
            this.L_Product = new System.Windows.Forms.Label();
            this.L_Copyright = new System.Windows.Forms.Label();
            this.L_Caption_FileVersion = new System.Windows.Forms.Label();
            this.TB_Trademark = new System.Windows.Forms.TextBox();
            this.TB_Copyright = new System.Windows.Forms.TextBox();
            this.TB_Product = new System.Windows.Forms.TextBox();
            this.TB_Company = new System.Windows.Forms.TextBox();
            this.TB_Description = new System.Windows.Forms.TextBox();
            this.L_Caption_Title = new System.Windows.Forms.Label();
            this.L_Caption_Description = new System.Windows.Forms.Label();
            this.L_Caption_Copyright = new System.Windows.Forms.Label();
            this.L_Caption_Trademark = new System.Windows.Forms.Label();
            this.TB_Title = new System.Windows.Forms.TextBox();
            this.L_Caption_Company = new System.Windows.Forms.Label();
            this.L_Caption_Product = new System.Windows.Forms.Label();
            this.L_Caption_AssemblyVersion = new System.Windows.Forms.Label();
            this.TLP_AssemblyVersion = new System.Windows.Forms.TableLayoutPanel();
            this.TB_AssemblyVersion_Major = new System.Windows.Forms.TextBox();
            this.TB_AssemblyVersion_Minor = new System.Windows.Forms.TextBox();
            this.TB_AssemblyVersion_Build = new System.Windows.Forms.TextBox();
            this.TB_AssemblyVersion_Revision = new System.Windows.Forms.TextBox();
            this.TLP_FileVersion = new System.Windows.Forms.TableLayoutPanel();
            this.TB_FileVersion_Major = new System.Windows.Forms.TextBox();
            this.TB_FileVersion_Minor = new System.Windows.Forms.TextBox();
            this.TB_FileVersion_Build = new System.Windows.Forms.TextBox();
            this.TB_FileVersion_Revision = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.L_Title = new System.Windows.Forms.Label();
            this.L_Description = new System.Windows.Forms.Label();
            this.L_Company = new System.Windows.Forms.Label();
            this.L_Trademark = new System.Windows.Forms.Label();
            this.L_AssemblyVersion = new System.Windows.Forms.Label();
            this.L_FileVersion = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.L_FreeLicenseInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.L_Caption_KeyFile = new System.Windows.Forms.Label();
            this.TB_KeyFile = new System.Windows.Forms.TextBox();
            this.B_Browse = new System.Windows.Forms.Button();
            this.CB_DelaySign = new System.Windows.Forms.CheckBox();
            this.TLP_Main.SuspendLayout();
            this.TLP_AssemblyVersion.SuspendLayout();
            this.TLP_FileVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLP_Main
            // 
            resources.ApplyResources(this.TLP_Main, "TLP_Main");
            this.TLP_Main.Controls.Add(this.CB_DelaySign, 1, 2);
            this.TLP_Main.Controls.Add(this.B_Browse, 3, 1);
            this.TLP_Main.Controls.Add(this.L_Caption_KeyFile, 0, 1);
            this.TLP_Main.Controls.Add(this.TB_KeyFile, 1, 1);
            this.TLP_Main.Controls.Add(this.label1, 0, 0);
            this.TLP_Main.Controls.Add(this.L_Product, 3, 8);
            this.TLP_Main.Controls.Add(this.L_Copyright, 3, 9);
            this.TLP_Main.Controls.Add(this.L_Caption_FileVersion, 0, 13);
            this.TLP_Main.Controls.Add(this.TB_Trademark, 1, 10);
            this.TLP_Main.Controls.Add(this.TB_Copyright, 1, 9);
            this.TLP_Main.Controls.Add(this.TB_Product, 1, 8);
            this.TLP_Main.Controls.Add(this.TB_Company, 1, 7);
            this.TLP_Main.Controls.Add(this.TB_Description, 1, 6);
            this.TLP_Main.Controls.Add(this.L_Caption_Title, 0, 5);
            this.TLP_Main.Controls.Add(this.L_Caption_Description, 0, 6);
            this.TLP_Main.Controls.Add(this.L_Caption_Copyright, 0, 9);
            this.TLP_Main.Controls.Add(this.L_Caption_Trademark, 0, 10);
            this.TLP_Main.Controls.Add(this.TB_Title, 1, 5);
            this.TLP_Main.Controls.Add(this.L_Caption_Company, 0, 7);
            this.TLP_Main.Controls.Add(this.L_Caption_Product, 0, 8);
            this.TLP_Main.Controls.Add(this.L_Caption_AssemblyVersion, 0, 11);
            this.TLP_Main.Controls.Add(this.TLP_AssemblyVersion, 1, 11);
            this.TLP_Main.Controls.Add(this.TLP_FileVersion, 1, 13);
            this.TLP_Main.Controls.Add(this.label9, 3, 4);
            this.TLP_Main.Controls.Add(this.L_Title, 3, 5);
            this.TLP_Main.Controls.Add(this.L_Description, 3, 6);
            this.TLP_Main.Controls.Add(this.L_Company, 3, 7);
            this.TLP_Main.Controls.Add(this.L_Trademark, 3, 10);
            this.TLP_Main.Controls.Add(this.L_AssemblyVersion, 3, 11);
            this.TLP_Main.Controls.Add(this.L_FileVersion, 3, 13);
            this.TLP_Main.Controls.Add(this.label18, 0, 4);
            this.TLP_Main.Controls.Add(this.L_FreeLicenseInfo, 0, 14);
            this.TLP_Main.Name = "TLP_Main";
            // 
            // L_Product
            // 
            this.L_Product.AutoEllipsis = true;
            resources.ApplyResources(this.L_Product, "L_Product");
            this.L_Product.Name = "L_Product";
            // 
            // L_Copyright
            // 
            this.L_Copyright.AutoEllipsis = true;
            resources.ApplyResources(this.L_Copyright, "L_Copyright");
            this.L_Copyright.Name = "L_Copyright";
            // 
            // L_Caption_FileVersion
            // 
            resources.ApplyResources(this.L_Caption_FileVersion, "L_Caption_FileVersion");
            this.L_Caption_FileVersion.Name = "L_Caption_FileVersion";
            // 
            // TB_Trademark
            // 
            resources.ApplyResources(this.TB_Trademark, "TB_Trademark");
            this.TB_Trademark.Name = "TB_Trademark";
            this.TB_Trademark.TextChanged += new System.EventHandler(this.TB_TextChanged);
            // 
            // TB_Copyright
            // 
            resources.ApplyResources(this.TB_Copyright, "TB_Copyright");
            this.TB_Copyright.Name = "TB_Copyright";
            this.TB_Copyright.TextChanged += new System.EventHandler(this.TB_TextChanged);
            // 
            // TB_Product
            // 
            resources.ApplyResources(this.TB_Product, "TB_Product");
            this.TB_Product.Name = "TB_Product";
            this.TB_Product.TextChanged += new System.EventHandler(this.TB_TextChanged);
            // 
            // TB_Company
            // 
            resources.ApplyResources(this.TB_Company, "TB_Company");
            this.TB_Company.Name = "TB_Company";
            this.TB_Company.TextChanged += new System.EventHandler(this.TB_TextChanged);
            // 
            // TB_Description
            // 
            resources.ApplyResources(this.TB_Description, "TB_Description");
            this.TB_Description.Name = "TB_Description";
            this.TB_Description.TextChanged += new System.EventHandler(this.TB_TextChanged);
            // 
            // L_Caption_Title
            // 
            resources.ApplyResources(this.L_Caption_Title, "L_Caption_Title");
            this.L_Caption_Title.Name = "L_Caption_Title";
            // 
            // L_Caption_Description
            // 
            resources.ApplyResources(this.L_Caption_Description, "L_Caption_Description");
            this.L_Caption_Description.Name = "L_Caption_Description";
            // 
            // L_Caption_Copyright
            // 
            resources.ApplyResources(this.L_Caption_Copyright, "L_Caption_Copyright");
            this.L_Caption_Copyright.Name = "L_Caption_Copyright";
            // 
            // L_Caption_Trademark
            // 
            resources.ApplyResources(this.L_Caption_Trademark, "L_Caption_Trademark");
            this.L_Caption_Trademark.Name = "L_Caption_Trademark";
            // 
            // TB_Title
            // 
            resources.ApplyResources(this.TB_Title, "TB_Title");
            this.TB_Title.Name = "TB_Title";
            this.TB_Title.TextChanged += new System.EventHandler(this.TB_TextChanged);
            // 
            // L_Caption_Company
            // 
            resources.ApplyResources(this.L_Caption_Company, "L_Caption_Company");
            this.L_Caption_Company.Name = "L_Caption_Company";
            // 
            // L_Caption_Product
            // 
            resources.ApplyResources(this.L_Caption_Product, "L_Caption_Product");
            this.L_Caption_Product.Name = "L_Caption_Product";
            // 
            // L_Caption_AssemblyVersion
            // 
            resources.ApplyResources(this.L_Caption_AssemblyVersion, "L_Caption_AssemblyVersion");
            this.L_Caption_AssemblyVersion.Name = "L_Caption_AssemblyVersion";
            // 
            // TLP_AssemblyVersion
            // 
            resources.ApplyResources(this.TLP_AssemblyVersion, "TLP_AssemblyVersion");
            this.TLP_AssemblyVersion.Controls.Add(this.TB_AssemblyVersion_Major, 0, 0);
            this.TLP_AssemblyVersion.Controls.Add(this.TB_AssemblyVersion_Minor, 2, 0);
            this.TLP_AssemblyVersion.Controls.Add(this.TB_AssemblyVersion_Build, 4, 0);
            this.TLP_AssemblyVersion.Controls.Add(this.TB_AssemblyVersion_Revision, 6, 0);
            this.TLP_AssemblyVersion.Name = "TLP_AssemblyVersion";
            // 
            // TB_AssemblyVersion_Major
            // 
            resources.ApplyResources(this.TB_AssemblyVersion_Major, "TB_AssemblyVersion_Major");
            this.TB_AssemblyVersion_Major.Name = "TB_AssemblyVersion_Major";
            this.TB_AssemblyVersion_Major.TextChanged += new System.EventHandler(this.TB_TextChanged);
            this.TB_AssemblyVersion_Major.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_KeyPress);
            // 
            // TB_AssemblyVersion_Minor
            // 
            resources.ApplyResources(this.TB_AssemblyVersion_Minor, "TB_AssemblyVersion_Minor");
            this.TB_AssemblyVersion_Minor.Name = "TB_AssemblyVersion_Minor";
            this.TB_AssemblyVersion_Minor.TextChanged += new System.EventHandler(this.TB_TextChanged);
            this.TB_AssemblyVersion_Minor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_KeyPress);
            // 
            // TB_AssemblyVersion_Build
            // 
            resources.ApplyResources(this.TB_AssemblyVersion_Build, "TB_AssemblyVersion_Build");
            this.TB_AssemblyVersion_Build.Name = "TB_AssemblyVersion_Build";
            this.TB_AssemblyVersion_Build.TextChanged += new System.EventHandler(this.TB_TextChanged);
            this.TB_AssemblyVersion_Build.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_KeyPress);
            // 
            // TB_AssemblyVersion_Revision
            // 
            resources.ApplyResources(this.TB_AssemblyVersion_Revision, "TB_AssemblyVersion_Revision");
            this.TB_AssemblyVersion_Revision.Name = "TB_AssemblyVersion_Revision";
            this.TB_AssemblyVersion_Revision.TextChanged += new System.EventHandler(this.TB_TextChanged);
            this.TB_AssemblyVersion_Revision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_KeyPress);
            // 
            // TLP_FileVersion
            // 
            resources.ApplyResources(this.TLP_FileVersion, "TLP_FileVersion");
            this.TLP_FileVersion.Controls.Add(this.TB_FileVersion_Major, 0, 0);
            this.TLP_FileVersion.Controls.Add(this.TB_FileVersion_Minor, 2, 0);
            this.TLP_FileVersion.Controls.Add(this.TB_FileVersion_Build, 4, 0);
            this.TLP_FileVersion.Controls.Add(this.TB_FileVersion_Revision, 6, 0);
            this.TLP_FileVersion.Name = "TLP_FileVersion";
            // 
            // TB_FileVersion_Major
            // 
            resources.ApplyResources(this.TB_FileVersion_Major, "TB_FileVersion_Major");
            this.TB_FileVersion_Major.Name = "TB_FileVersion_Major";
            this.TB_FileVersion_Major.TextChanged += new System.EventHandler(this.TB_TextChanged);
            this.TB_FileVersion_Major.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_KeyPress);
            // 
            // TB_FileVersion_Minor
            // 
            resources.ApplyResources(this.TB_FileVersion_Minor, "TB_FileVersion_Minor");
            this.TB_FileVersion_Minor.Name = "TB_FileVersion_Minor";
            this.TB_FileVersion_Minor.TextChanged += new System.EventHandler(this.TB_TextChanged);
            this.TB_FileVersion_Minor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_KeyPress);
            // 
            // TB_FileVersion_Build
            // 
            resources.ApplyResources(this.TB_FileVersion_Build, "TB_FileVersion_Build");
            this.TB_FileVersion_Build.Name = "TB_FileVersion_Build";
            this.TB_FileVersion_Build.TextChanged += new System.EventHandler(this.TB_TextChanged);
            this.TB_FileVersion_Build.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_KeyPress);
            // 
            // TB_FileVersion_Revision
            // 
            resources.ApplyResources(this.TB_FileVersion_Revision, "TB_FileVersion_Revision");
            this.TB_FileVersion_Revision.Name = "TB_FileVersion_Revision";
            this.TB_FileVersion_Revision.TextChanged += new System.EventHandler(this.TB_TextChanged);
            this.TB_FileVersion_Revision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_KeyPress);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // L_Title
            // 
            this.L_Title.AutoEllipsis = true;
            resources.ApplyResources(this.L_Title, "L_Title");
            this.L_Title.Name = "L_Title";
            // 
            // L_Description
            // 
            this.L_Description.AutoEllipsis = true;
            resources.ApplyResources(this.L_Description, "L_Description");
            this.L_Description.Name = "L_Description";
            // 
            // L_Company
            // 
            this.L_Company.AutoEllipsis = true;
            resources.ApplyResources(this.L_Company, "L_Company");
            this.L_Company.Name = "L_Company";
            // 
            // L_Trademark
            // 
            this.L_Trademark.AutoEllipsis = true;
            resources.ApplyResources(this.L_Trademark, "L_Trademark");
            this.L_Trademark.Name = "L_Trademark";
            // 
            // L_AssemblyVersion
            // 
            this.L_AssemblyVersion.AutoEllipsis = true;
            resources.ApplyResources(this.L_AssemblyVersion, "L_AssemblyVersion");
            this.L_AssemblyVersion.Name = "L_AssemblyVersion";
            // 
            // L_FileVersion
            // 
            this.L_FileVersion.AutoEllipsis = true;
            resources.ApplyResources(this.L_FileVersion, "L_FileVersion");
            this.L_FileVersion.Name = "L_FileVersion";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.TLP_Main.SetColumnSpan(this.label18, 2);
            this.label18.Name = "label18";
            // 
            // L_FreeLicenseInfo
            // 
            resources.ApplyResources(this.L_FreeLicenseInfo, "L_FreeLicenseInfo");
            this.TLP_Main.SetColumnSpan(this.L_FreeLicenseInfo, 4);
            this.L_FreeLicenseInfo.ForeColor = System.Drawing.Color.Red;
            this.L_FreeLicenseInfo.Name = "L_FreeLicenseInfo";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.TLP_Main.SetColumnSpan(this.label1, 2);
            this.label1.Name = "label1";
            // 
            // L_Caption_KeyFile
            // 
            resources.ApplyResources(this.L_Caption_KeyFile, "L_Caption_KeyFile");
            this.L_Caption_KeyFile.Name = "L_Caption_KeyFile";
            // 
            // TB_KeyFile
            // 
            resources.ApplyResources(this.TB_KeyFile, "TB_KeyFile");
            this.TB_KeyFile.Name = "TB_KeyFile";
            this.TB_KeyFile.TextChanged += new System.EventHandler(this.TB_KeyFile_TextChanged);
            // 
            // B_Browse
            // 
            this.B_Browse.Image = global::LSACreator.Properties.Resources.folder_vertical_open_16_16;
            resources.ApplyResources(this.B_Browse, "B_Browse");
            this.B_Browse.Name = "B_Browse";
            this.B_Browse.UseVisualStyleBackColor = true;
            this.B_Browse.Click += new System.EventHandler(this.B_Browse_Click);
            // 
            // CB_DelaySign
            // 
            resources.ApplyResources(this.CB_DelaySign, "CB_DelaySign");
            this.CB_DelaySign.Name = "CB_DelaySign";
            this.CB_DelaySign.UseVisualStyleBackColor = true;
            // 
            // AssemblySettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TLP_Main);
            this.Name = "AssemblySettingsPage";
            this.TLP_Main.ResumeLayout(false);
            this.TLP_Main.PerformLayout();
            this.TLP_AssemblyVersion.ResumeLayout(false);
            this.TLP_AssemblyVersion.PerformLayout();
            this.TLP_FileVersion.ResumeLayout(false);
            this.TLP_FileVersion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TLP_Main;
        private System.Windows.Forms.TextBox TB_Trademark;
        private System.Windows.Forms.TextBox TB_Copyright;
        private System.Windows.Forms.TextBox TB_Product;
        private System.Windows.Forms.TextBox TB_Company;
        private System.Windows.Forms.TextBox TB_Description;
        private System.Windows.Forms.Label L_Caption_Title;
        private System.Windows.Forms.Label L_Caption_Description;
        private System.Windows.Forms.Label L_Caption_Product;
        private System.Windows.Forms.Label L_Caption_Company;
        private System.Windows.Forms.Label L_Caption_Copyright;
        private System.Windows.Forms.Label L_Caption_Trademark;
        private System.Windows.Forms.TextBox TB_Title;
        private System.Windows.Forms.Label L_Caption_AssemblyVersion;
        private System.Windows.Forms.TableLayoutPanel TLP_AssemblyVersion;
        private System.Windows.Forms.TextBox TB_AssemblyVersion_Major;
        private System.Windows.Forms.TextBox TB_AssemblyVersion_Minor;
        private System.Windows.Forms.TextBox TB_AssemblyVersion_Build;
        private System.Windows.Forms.TextBox TB_AssemblyVersion_Revision;
        private System.Windows.Forms.Label L_Caption_FileVersion;
        private System.Windows.Forms.TableLayoutPanel TLP_FileVersion;
        private System.Windows.Forms.TextBox TB_FileVersion_Major;
        private System.Windows.Forms.TextBox TB_FileVersion_Minor;
        private System.Windows.Forms.TextBox TB_FileVersion_Build;
        private System.Windows.Forms.TextBox TB_FileVersion_Revision;
        private System.Windows.Forms.Label L_Product;
        private System.Windows.Forms.Label L_Copyright;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label L_Title;
        private System.Windows.Forms.Label L_Description;
        private System.Windows.Forms.Label L_Company;
        private System.Windows.Forms.Label L_Trademark;
        private System.Windows.Forms.Label L_AssemblyVersion;
        private System.Windows.Forms.Label L_FileVersion;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label L_FreeLicenseInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label L_Caption_KeyFile;
        private System.Windows.Forms.TextBox TB_KeyFile;
        private System.Windows.Forms.Button B_Browse;
        private System.Windows.Forms.CheckBox CB_DelaySign;
    }
}
