namespace LSACreator.Forms.Pages
{
    partial class MainPage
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPage));
            this.CB_Language = new System.Windows.Forms.ComboBox();
            this.P_MainMenu = new System.Windows.Forms.Panel();
            this.CI_NewProject = new TBS.Controls.CardItem();
            this.CI_OpenProject = new TBS.Controls.CardItem();
            this.P_RecentProject = new System.Windows.Forms.Panel();
            this.LL_ClearRecentProjects = new System.Windows.Forms.LinkLabel();
            this.BP_RecentProject = new TBS.Controls.BoxPanel();
            this.P_Main = new System.Windows.Forms.Panel();
            this.P_FreewareLimitations = new TBS.Controls.ColorPanel();
            this.L_FreewareLimitationsTitle = new System.Windows.Forms.Label();
            this.L_FreewareLimitationsDescription = new System.Windows.Forms.Label();
            this.L_FreewareLimitationsLink = new System.Windows.Forms.LinkLabel();
            this.P_LicenseInfo = new TBS.Controls.ColorPanel();
            this.LIC_License = new LSACreator.Forms.Controls.LicenseInfoControl();
            this.P_Language = new TBS.Controls.ColorPanel();
            this.L_LanguageL = new System.Windows.Forms.Label();
            this.CMS_ProjectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMI_OpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_OpenContainingFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_RemoveFromList = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.P_MainMenu.SuspendLayout();
            this.P_RecentProject.SuspendLayout();
            this.P_Main.SuspendLayout();
            this.P_FreewareLimitations.SuspendLayout();
            this.P_LicenseInfo.SuspendLayout();
            this.P_Language.SuspendLayout();
            this.CMS_ProjectMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_Language
            // 
            resources.ApplyResources(this.CB_Language, "CB_Language");
            this.CB_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Language.FormattingEnabled = true;
            this.CB_Language.Name = "CB_Language";
            this.CB_Language.SelectedIndexChanged += new System.EventHandler(this.CB_Language_SelectedIndexChanged);
            // 
            // P_MainMenu
            // 
            this.P_MainMenu.Controls.Add(this.CI_NewProject);
            this.P_MainMenu.Controls.Add(this.CI_OpenProject);
            resources.ApplyResources(this.P_MainMenu, "P_MainMenu");
            this.P_MainMenu.Name = "P_MainMenu";
            // 
            // CI_NewProject
            // 
            resources.ApplyResources(this.CI_NewProject, "CI_NewProject");
            this.CI_NewProject.BackColor = System.Drawing.Color.White;
            this.CI_NewProject.BorderColor = System.Drawing.Color.Silver;
            this.CI_NewProject.CardClicked = false;
            this.CI_NewProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CI_NewProject.DescriptionColor = System.Drawing.Color.Black;
            this.CI_NewProject.HeadFont = new System.Drawing.Font("Segoe UI", 16F);
            this.CI_NewProject.Image = global::LSACreator.Properties.Resources.document_empty_32x32;
            this.CI_NewProject.ImageSize = 32;
            this.CI_NewProject.ItemMode = TBS.Controls.ItemMode.Click;
            this.CI_NewProject.Name = "CI_NewProject";
            this.CI_NewProject.TitleColor = System.Drawing.Color.Black;
            this.CI_NewProject.Click += new System.EventHandler(this.CI_NewProject_Click);
            // 
            // CI_OpenProject
            // 
            resources.ApplyResources(this.CI_OpenProject, "CI_OpenProject");
            this.CI_OpenProject.BackColor = System.Drawing.Color.White;
            this.CI_OpenProject.BorderColor = System.Drawing.Color.Silver;
            this.CI_OpenProject.CardClicked = false;
            this.CI_OpenProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CI_OpenProject.DescriptionColor = System.Drawing.Color.Black;
            this.CI_OpenProject.HeadFont = new System.Drawing.Font("Segoe UI", 16F);
            this.CI_OpenProject.Image = global::LSACreator.Properties.Resources.folder_vertical_open_32x32;
            this.CI_OpenProject.ImageSize = 32;
            this.CI_OpenProject.ItemMode = TBS.Controls.ItemMode.Click;
            this.CI_OpenProject.Name = "CI_OpenProject";
            this.CI_OpenProject.TitleColor = System.Drawing.Color.Black;
            this.CI_OpenProject.Click += new System.EventHandler(this.CI_OpenProject_Click);
            // 
            // P_RecentProject
            // 
            this.P_RecentProject.Controls.Add(this.LL_ClearRecentProjects);
            this.P_RecentProject.Controls.Add(this.BP_RecentProject);
            resources.ApplyResources(this.P_RecentProject, "P_RecentProject");
            this.P_RecentProject.Name = "P_RecentProject";
            // 
            // LL_ClearRecentProjects
            // 
            this.LL_ClearRecentProjects.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            resources.ApplyResources(this.LL_ClearRecentProjects, "LL_ClearRecentProjects");
            this.LL_ClearRecentProjects.DisabledLinkColor = System.Drawing.Color.DodgerBlue;
            this.LL_ClearRecentProjects.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LL_ClearRecentProjects.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LL_ClearRecentProjects.LinkColor = System.Drawing.Color.DodgerBlue;
            this.LL_ClearRecentProjects.Name = "LL_ClearRecentProjects";
            this.LL_ClearRecentProjects.TabStop = true;
            this.LL_ClearRecentProjects.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.LL_ClearRecentProjects.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LL_ClearRecentProjects_LinkClicked);
            // 
            // BP_RecentProject
            // 
            this.BP_RecentProject.BackColor = System.Drawing.Color.Transparent;
            this.BP_RecentProject.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.BP_RecentProject.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.BP_RecentProject.Caption = "Recent projects";
            this.BP_RecentProject.Content = null;
            resources.ApplyResources(this.BP_RecentProject, "BP_RecentProject");
            this.BP_RecentProject.FullHeaderWidth = false;
            this.BP_RecentProject.HeadFillColorBottom = System.Drawing.Color.WhiteSmoke;
            this.BP_RecentProject.HeadFillColorTop = System.Drawing.Color.WhiteSmoke;
            this.BP_RecentProject.HeadFont = new System.Drawing.Font("Verdana", 8.25F);
            this.BP_RecentProject.HeadFontColor = System.Drawing.Color.Black;
            this.BP_RecentProject.HeadStringAlignment = System.Drawing.StringAlignment.Near;
            this.BP_RecentProject.Name = "BP_RecentProject";
            // 
            // P_Main
            // 
            resources.ApplyResources(this.P_Main, "P_Main");
            this.P_Main.Controls.Add(this.P_MainMenu);
            this.P_Main.Controls.Add(this.P_FreewareLimitations);
            this.P_Main.Controls.Add(this.P_RecentProject);
            this.P_Main.Name = "P_Main";
            // 
            // P_FreewareLimitations
            // 
            resources.ApplyResources(this.P_FreewareLimitations, "P_FreewareLimitations");
            this.P_FreewareLimitations.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.P_FreewareLimitations.Controls.Add(this.L_FreewareLimitationsTitle);
            this.P_FreewareLimitations.Controls.Add(this.L_FreewareLimitationsDescription);
            this.P_FreewareLimitations.Controls.Add(this.L_FreewareLimitationsLink);
            this.P_FreewareLimitations.Name = "P_FreewareLimitations";
            this.P_FreewareLimitations.ShowBorder = true;
            // 
            // L_FreewareLimitationsTitle
            // 
            resources.ApplyResources(this.L_FreewareLimitationsTitle, "L_FreewareLimitationsTitle");
            this.L_FreewareLimitationsTitle.Name = "L_FreewareLimitationsTitle";
            // 
            // L_FreewareLimitationsDescription
            // 
            resources.ApplyResources(this.L_FreewareLimitationsDescription, "L_FreewareLimitationsDescription");
            this.L_FreewareLimitationsDescription.Name = "L_FreewareLimitationsDescription";
            // 
            // L_FreewareLimitationsLink
            // 
            this.L_FreewareLimitationsLink.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            resources.ApplyResources(this.L_FreewareLimitationsLink, "L_FreewareLimitationsLink");
            this.L_FreewareLimitationsLink.DisabledLinkColor = System.Drawing.Color.DodgerBlue;
            this.L_FreewareLimitationsLink.ForeColor = System.Drawing.Color.DodgerBlue;
            this.L_FreewareLimitationsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.L_FreewareLimitationsLink.LinkColor = System.Drawing.Color.DodgerBlue;
            this.L_FreewareLimitationsLink.Name = "L_FreewareLimitationsLink";
            this.L_FreewareLimitationsLink.TabStop = true;
            this.L_FreewareLimitationsLink.UseCompatibleTextRendering = true;
            this.L_FreewareLimitationsLink.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.L_FreewareLimitationsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.L_FreewareLimitationsLink_LinkClicked);
            // 
            // P_LicenseInfo
            // 
            this.P_LicenseInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.P_LicenseInfo.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Top;
            this.P_LicenseInfo.Controls.Add(this.LIC_License);
            this.P_LicenseInfo.Controls.Add(this.P_Language);
            resources.ApplyResources(this.P_LicenseInfo, "P_LicenseInfo");
            this.P_LicenseInfo.Name = "P_LicenseInfo";
            this.P_LicenseInfo.ShowBorder = true;
            // 
            // LIC_License
            // 
            resources.ApplyResources(this.LIC_License, "LIC_License");
            this.LIC_License.FullMode = false;
            this.LIC_License.Name = "LIC_License";
            // 
            // P_Language
            // 
            this.P_Language.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.P_Language.BorderEdgeStyle = TBS.Controls.BorderEdgeStyle.Left;
            this.P_Language.Controls.Add(this.L_LanguageL);
            this.P_Language.Controls.Add(this.CB_Language);
            resources.ApplyResources(this.P_Language, "P_Language");
            this.P_Language.Name = "P_Language";
            this.P_Language.ShowBorder = true;
            // 
            // L_LanguageL
            // 
            resources.ApplyResources(this.L_LanguageL, "L_LanguageL");
            this.L_LanguageL.Name = "L_LanguageL";
            // 
            // CMS_ProjectMenu
            // 
            this.CMS_ProjectMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_OpenProject,
            this.TSMI_OpenContainingFolder,
            this.TSMI_RemoveFromList});
            this.CMS_ProjectMenu.Name = "CMS_ProjectMenu";
            resources.ApplyResources(this.CMS_ProjectMenu, "CMS_ProjectMenu");
            // 
            // TSMI_OpenProject
            // 
            this.TSMI_OpenProject.Name = "TSMI_OpenProject";
            resources.ApplyResources(this.TSMI_OpenProject, "TSMI_OpenProject");
            this.TSMI_OpenProject.Click += new System.EventHandler(this.TSMI_OpenProject_Click);
            // 
            // TSMI_OpenContainingFolder
            // 
            this.TSMI_OpenContainingFolder.Name = "TSMI_OpenContainingFolder";
            resources.ApplyResources(this.TSMI_OpenContainingFolder, "TSMI_OpenContainingFolder");
            this.TSMI_OpenContainingFolder.Click += new System.EventHandler(this.TSMI_OpenContainingFolder_Click);
            // 
            // TSMI_RemoveFromList
            // 
            this.TSMI_RemoveFromList.Name = "TSMI_RemoveFromList";
            resources.ApplyResources(this.TSMI_RemoveFromList, "TSMI_RemoveFromList");
            this.TSMI_RemoveFromList.Click += new System.EventHandler(this.TSMI_RemoveFromList_Click);
            // 
            // MainPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_LicenseInfo);
            this.Controls.Add(this.P_Main);
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = "MainPage";
            this.P_MainMenu.ResumeLayout(false);
            this.P_RecentProject.ResumeLayout(false);
            this.P_Main.ResumeLayout(false);
            this.P_Main.PerformLayout();
            this.P_FreewareLimitations.ResumeLayout(false);
            this.P_FreewareLimitations.PerformLayout();
            this.P_LicenseInfo.ResumeLayout(false);
            this.P_Language.ResumeLayout(false);
            this.P_Language.PerformLayout();
            this.CMS_ProjectMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TBS.Controls.CardItem CI_NewProject;
        private TBS.Controls.CardItem CI_OpenProject;
        private System.Windows.Forms.ComboBox CB_Language;
        private System.Windows.Forms.Panel P_MainMenu;
        private System.Windows.Forms.Panel P_RecentProject;
        private TBS.Controls.BoxPanel BP_RecentProject;
        private System.Windows.Forms.Panel P_Main;
        private TBS.Controls.ColorPanel P_LicenseInfo;
        private System.Windows.Forms.LinkLabel LL_ClearRecentProjects;
        private LSACreator.Forms.Controls.LicenseInfoControl LIC_License;
        private System.Windows.Forms.ContextMenuStrip CMS_ProjectMenu;
        private System.Windows.Forms.ToolStripMenuItem TSMI_OpenProject;
        private System.Windows.Forms.ToolStripMenuItem TSMI_OpenContainingFolder;
        private System.Windows.Forms.ToolStripMenuItem TSMI_RemoveFromList;
        private TBS.Controls.ColorPanel P_Language;
        private System.Windows.Forms.Label L_LanguageL;
        private TBS.Controls.ColorPanel P_FreewareLimitations;
        private System.Windows.Forms.Label L_FreewareLimitationsTitle;
        private System.Windows.Forms.Label L_FreewareLimitationsDescription;
        private System.Windows.Forms.LinkLabel L_FreewareLimitationsLink;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
