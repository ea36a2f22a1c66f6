namespace LSACreator.Forms.Pages
{
    partial class ProjectSettingsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSettingsPage));
            this.TB_ProjectName = new System.Windows.Forms.TextBox();
            this.L_Caption_ProjectName = new System.Windows.Forms.Label();
            this.TLP_Main = new System.Windows.Forms.TableLayoutPanel();
            this.BP_LibraryPostBuildScript = new TBS.Controls.BoxPanel();
            this.P_LibraryPostBuildScript = new TBS.Controls.ColorPanel();
            this.TB_LibraryPostBuildScript = new System.Windows.Forms.TextBox();
            this.LB_LibraryPostBuildScript_Arguments = new System.Windows.Forms.ListBox();
            this.P_FreeLicenseInfo = new TBS.Controls.ColorPanel();
            this.L_FreeLicenseInfo = new System.Windows.Forms.Label();
            this.TLP_Main.SuspendLayout();
            this.BP_LibraryPostBuildScript.SuspendLayout();
            this.P_LibraryPostBuildScript.SuspendLayout();
            this.P_FreeLicenseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // TB_ProjectName
            // 
            resources.ApplyResources(this.TB_ProjectName, "TB_ProjectName");
            this.TB_ProjectName.Name = "TB_ProjectName";
            // 
            // L_Caption_ProjectName
            // 
            resources.ApplyResources(this.L_Caption_ProjectName, "L_Caption_ProjectName");
            this.L_Caption_ProjectName.Name = "L_Caption_ProjectName";
            // 
            // TLP_Main
            // 
            resources.ApplyResources(this.TLP_Main, "TLP_Main");
            this.TLP_Main.Controls.Add(this.BP_LibraryPostBuildScript, 0, 2);
            this.TLP_Main.Controls.Add(this.L_Caption_ProjectName, 0, 0);
            this.TLP_Main.Controls.Add(this.TB_ProjectName, 1, 0);
            this.TLP_Main.Name = "TLP_Main";
            // 
            // BP_LibraryPostBuildScript
            // 
            this.BP_LibraryPostBuildScript.BackgroundColor = System.Drawing.Color.White;
            this.BP_LibraryPostBuildScript.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.TLP_Main.SetColumnSpan(this.BP_LibraryPostBuildScript, 2);
            this.BP_LibraryPostBuildScript.Controls.Add(this.P_LibraryPostBuildScript);
            this.BP_LibraryPostBuildScript.Controls.Add(this.LB_LibraryPostBuildScript_Arguments);
            this.BP_LibraryPostBuildScript.Controls.Add(this.P_FreeLicenseInfo);
            resources.ApplyResources(this.BP_LibraryPostBuildScript, "BP_LibraryPostBuildScript");
            this.BP_LibraryPostBuildScript.FullHeaderWidth = false;
            this.BP_LibraryPostBuildScript.HeadFillColorBottom = System.Drawing.Color.WhiteSmoke;
            this.BP_LibraryPostBuildScript.HeadFillColorTop = System.Drawing.Color.WhiteSmoke;
            this.BP_LibraryPostBuildScript.HeadFont = new System.Drawing.Font("Verdana", 8.25F);
            this.BP_LibraryPostBuildScript.HeadFontColor = System.Drawing.Color.Black;
            this.BP_LibraryPostBuildScript.HeadStringAlignment = System.Drawing.StringAlignment.Near;
            this.BP_LibraryPostBuildScript.Name = "BP_LibraryPostBuildScript";
            this.BP_LibraryPostBuildScript.RoundEdge = false;
            this.BP_LibraryPostBuildScript.TabStop = false;
            // 
            // P_LibraryPostBuildScript
            // 
            this.P_LibraryPostBuildScript.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Right;
            this.P_LibraryPostBuildScript.Controls.Add(this.TB_LibraryPostBuildScript);
            resources.ApplyResources(this.P_LibraryPostBuildScript, "P_LibraryPostBuildScript");
            this.P_LibraryPostBuildScript.Name = "P_LibraryPostBuildScript";
            // 
            // TB_LibraryPostBuildScript
            // 
            this.TB_LibraryPostBuildScript.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TB_LibraryPostBuildScript, "TB_LibraryPostBuildScript");
            this.TB_LibraryPostBuildScript.Name = "TB_LibraryPostBuildScript";
            // 
            // LB_LibraryPostBuildScript_Arguments
            // 
            this.LB_LibraryPostBuildScript_Arguments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.LB_LibraryPostBuildScript_Arguments, "LB_LibraryPostBuildScript_Arguments");
            this.LB_LibraryPostBuildScript_Arguments.FormattingEnabled = true;
            this.LB_LibraryPostBuildScript_Arguments.Name = "LB_LibraryPostBuildScript_Arguments";
            this.LB_LibraryPostBuildScript_Arguments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LB_LibraryPostBuildScript_Arguments_MouseDoubleClick);
            // 
            // P_FreeLicenseInfo
            // 
            this.P_FreeLicenseInfo.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Top;
            this.P_FreeLicenseInfo.Controls.Add(this.L_FreeLicenseInfo);
            resources.ApplyResources(this.P_FreeLicenseInfo, "P_FreeLicenseInfo");
            this.P_FreeLicenseInfo.Name = "P_FreeLicenseInfo";
            // 
            // L_FreeLicenseInfo
            // 
            resources.ApplyResources(this.L_FreeLicenseInfo, "L_FreeLicenseInfo");
            this.L_FreeLicenseInfo.ForeColor = System.Drawing.Color.Red;
            this.L_FreeLicenseInfo.Name = "L_FreeLicenseInfo";
            // 
            // ProjectSettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TLP_Main);
            this.MaximumSize = new System.Drawing.Size(600, 260);
            this.MinimumSize = new System.Drawing.Size(600, 260);
            this.Name = "ProjectSettingsPage";
            this.TLP_Main.ResumeLayout(false);
            this.TLP_Main.PerformLayout();
            this.BP_LibraryPostBuildScript.ResumeLayout(false);
            this.P_LibraryPostBuildScript.ResumeLayout(false);
            this.P_LibraryPostBuildScript.PerformLayout();
            this.P_FreeLicenseInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TLP_Main;
        private System.Windows.Forms.Label L_Caption_ProjectName;
        private System.Windows.Forms.TextBox TB_ProjectName;
        private TBS.Controls.BoxPanel BP_LibraryPostBuildScript;
        private TBS.Controls.ColorPanel P_LibraryPostBuildScript;
        private System.Windows.Forms.TextBox TB_LibraryPostBuildScript;
        private System.Windows.Forms.ListBox LB_LibraryPostBuildScript_Arguments;
        private TBS.Controls.ColorPanel P_FreeLicenseInfo;
        private System.Windows.Forms.Label L_FreeLicenseInfo;
    }
}
