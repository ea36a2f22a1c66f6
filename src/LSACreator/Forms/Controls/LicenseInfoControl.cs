/*
 * Shows the current license state and keeps it current. RefreshInfo reads ApplicationInfo.License
 * and toggles panels and links from it. A license shows its type and registrant with a Change
 * link. No license shows freeware text, a bold Register link and the companies whose products may
 * still be translated. The state is reread on load, after each dialog opened from the icon or
 * links, after a background refresh of the company list, and whenever the static LicenseChanged
 * event fires while a window handle exists.
 */
namespace LSACreator.Forms.Controls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using LSACreator.Licensing;

    public class LicenseInfoControl : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox PB_Icon;
        private Label L_FreeLicenseInfo;
        private TextBox TB_Company;
        private LinkLabel LL_Refresh;
        private Label L_LicenseType;
        private Panel P_FreewarePanel;
        private Panel P_LicenseType;
        private Panel P_Main;
        private Panel P_RegisterToPanel;
        private Label L_RegisterTo;
        private Label L_LicenseTypeL;
        private Label L_RegisterToL;
        private Panel P_FreewareComanyList;
        private LinkLabel LL_Change;
        private LinkLabel LL_Register;
        private LinkLabel LL_ShowFullList;

        /// <summary>
        /// Setting it only swaps the icon cursor, arrow when true and hand when false, and the
        /// panels follow the new value at the next RefreshInfo. When false, icon clicks open the
        /// About dialog.
        /// </summary>
        [Browsable(true)]
        public bool FullMode
        {
            get => _fullMode;
            set
            {
                if(_fullMode == value)
                    return;
                _fullMode = value;
                PB_Icon.Cursor = (value ? Cursors.Default : Cursors.Hand);
            }
        }
        private bool _fullMode = true;

        public LicenseInfoControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshInfo();
        }

        /// <summary>
        /// Subscribing only while a handle exists, and unsubscribing in OnHandleDestroyed, keeps
        /// the static event from holding this control after its window is gone.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplicationInfo.LicenseChanged += RefreshInfoEvent;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            ApplicationInfo.LicenseChanged -= RefreshInfoEvent;
        }

        /// <summary>
        /// Invoke runs RefreshInfo on the control's own thread, whatever thread raised the event.
        /// Invoke needs a window handle, which the Created and IsHandleCreated check ensures.
        /// </summary>
        private void RefreshInfoEvent(LSACreator.Licensing.License license)
        {
            if(Created && IsHandleCreated)
                Invoke(new Action(RefreshInfo));
        }

        private void RefreshInfo()
        {
            var l = ApplicationInfo.License;
            // Three cases result. Licensed shows the register-to panel and Change. Unlicensed in
            // full mode shows the company list and Refresh. Unlicensed otherwise shows Show Full
            // List in their place.
            P_FreewareComanyList.Visible = (l == null && FullMode);
            P_FreewarePanel.Visible = (l == null);
            P_RegisterToPanel.Visible = (l != null);
            LL_Change.Visible = (l != null);
            LL_Refresh.Visible = (l == null && FullMode);
            LL_Register.Visible = (l == null);
            LL_ShowFullList.Visible = (l == null && !FullMode);

            if(l != null)
            {
                L_LicenseType.Text = l.Type;
                LL_Register.Font = new(LL_Register.Font, FontStyle.Regular);
                L_RegisterTo.Text = l.RegisteredTo;
            }
            else
            {
                L_LicenseType.Text = "Freeware";
                LL_Register.Font = new(LL_Register.Font, FontStyle.Bold);
                // The text always starts with two fixed names, then adds one line per registrant
                // in ApplicationInfo.FreeLicenses.
                var sb = new StringBuilder();
                sb.AppendLine("Northwind Studio Ltd.");
                sb.AppendLine("Contoso Data Ltd.");

                foreach(LSACreator.Licensing.License li in ApplicationInfo.FreeLicenses)
                    sb.AppendLine(li.RegisteredTo);

                TB_Company.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Handles icon clicks. It does nothing in full mode; otherwise it opens the About dialog
        /// and rereads the license state once the dialog returns.
        /// </summary>
        private void Control_Click(object sender, EventArgs e)
        {
            if(FullMode)
                return;
            LSACreator.Forms.Controllers.MainController.ShowAboutDialog();
            RefreshInfo();
        }

        /// <summary>
        /// Opens the registration page and rereads the license state once ShowDialog returns;
        /// LL_Register_LinkClicked does the same.
        /// </summary>
        private void LL_Change_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var f = new LSACreator.Forms.Pages.RegisterProductPage();
            f.ShowDialog(false);
            RefreshInfo();
        }

        private void LL_Register_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var f = new LSACreator.Forms.Pages.RegisterProductPage();
            f.ShowDialog(false);
            RefreshInfo();
        }

        private void LL_ShowFullList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LSACreator.Forms.Controllers.MainController.ShowAboutDialog();
            RefreshInfo();
        }


        /// <summary>
        /// RefreshFreewareLicenseList runs on a background worker inside a progress state. The
        /// completion callback rereads the list into the UI and sets an OK navigator state only
        /// when the worker reported no error.
        /// </summary>
        private void LL_Refresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TBS.Forms.MainThreadManager.RunAtBackground((s, bwe) =>
            {
                using(new TBS.Threading.ProgressState(Names.RefreshingLicenseList))
                    ApplicationInfo.RefreshFreewareLicenseList();
            },
            true,
            (s, bwe) =>
            {
                RefreshInfo();
                if(bwe.Error == null)
                    bwe.NavigatorState = TBS.Forms.NavigatorState.CreateOkState();
            });
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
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
            PB_Icon = new PictureBox();
            L_FreeLicenseInfo = new Label();
            TB_Company = new TextBox();
            LL_Refresh = new LinkLabel();
            L_LicenseTypeL = new Label();
            L_LicenseType = new Label();
            P_LicenseType = new Panel();
            LL_Change = new LinkLabel();
            LL_Register = new LinkLabel();
            P_FreewarePanel = new Panel();
            LL_ShowFullList = new LinkLabel();
            P_Main = new Panel();
            P_FreewareComanyList = new Panel();
            P_RegisterToPanel = new Panel();
            L_RegisterTo = new Label();
            L_RegisterToL = new Label();
            ((ISupportInitialize)PB_Icon).BeginInit();
            P_LicenseType.SuspendLayout();
            P_FreewarePanel.SuspendLayout();
            P_Main.SuspendLayout();
            P_FreewareComanyList.SuspendLayout();
            P_RegisterToPanel.SuspendLayout();
            SuspendLayout();
            // 
            // PB_Icon
            // 
            PB_Icon.Cursor = Cursors.Hand;
            PB_Icon.Image = Properties.Resources.license_32x32;
            PB_Icon.ImeMode = ImeMode.NoControl;
            PB_Icon.Location = new System.Drawing.Point(10, 9);
            PB_Icon.Name = "PB_Icon";
            PB_Icon.Size = new System.Drawing.Size(32, 32);
            PB_Icon.SizeMode = PictureBoxSizeMode.CenterImage;
            PB_Icon.TabIndex = 5;
            PB_Icon.TabStop = false;
            PB_Icon.Click += Control_Click;
            // 
            // L_FreeLicenseInfo
            // 
            L_FreeLicenseInfo.Cursor = Cursors.Hand;
            L_FreeLicenseInfo.Dock = DockStyle.Fill;
            L_FreeLicenseInfo.Font = new System.Drawing.Font("Verdana", 8.25F);
            L_FreeLicenseInfo.ImeMode = ImeMode.NoControl;
            L_FreeLicenseInfo.Location = new System.Drawing.Point(0, 0);
            L_FreeLicenseInfo.Name = "L_FreeLicenseInfo";
            L_FreeLicenseInfo.Size = new System.Drawing.Size(365, 21);
            L_FreeLicenseInfo.TabIndex = 3;
            L_FreeLicenseInfo.Text = "For non-commercial use only, except translating products created by:";
            // 
            // TB_Company
            // 
            TB_Company.BackColor = System.Drawing.Color.WhiteSmoke;
            TB_Company.BorderStyle = BorderStyle.None;
            TB_Company.Dock = DockStyle.Fill;
            TB_Company.Location = new System.Drawing.Point(0, 0);
            TB_Company.Multiline = true;
            TB_Company.Name = "TB_Company";
            TB_Company.ScrollBars = ScrollBars.Both;
            TB_Company.Size = new System.Drawing.Size(495, 175);
            TB_Company.TabIndex = 7;
            // 
            // LL_Refresh
            // 
            LL_Refresh.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Refresh.AutoSize = true;
            LL_Refresh.DisabledLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Refresh.Dock = DockStyle.Right;
            LL_Refresh.ForeColor = System.Drawing.Color.DodgerBlue;
            LL_Refresh.LinkBehavior = LinkBehavior.NeverUnderline;
            LL_Refresh.LinkColor = System.Drawing.Color.DodgerBlue;
            LL_Refresh.Location = new System.Drawing.Point(449, 0);
            LL_Refresh.Name = "LL_Refresh";
            LL_Refresh.Size = new System.Drawing.Size(51, 13);
            LL_Refresh.TabIndex = 8;
            LL_Refresh.TabStop = true;
            LL_Refresh.Text = "Refresh";
            LL_Refresh.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Refresh.LinkClicked += LL_Refresh_LinkClicked;
            // 
            // L_LicenseTypeL
            // 
            L_LicenseTypeL.AutoSize = true;
            L_LicenseTypeL.Dock = DockStyle.Left;
            L_LicenseTypeL.Font = new System.Drawing.Font("Verdana", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            L_LicenseTypeL.Location = new System.Drawing.Point(0, 0);
            L_LicenseTypeL.Name = "L_LicenseTypeL";
            L_LicenseTypeL.Size = new System.Drawing.Size(60, 13);
            L_LicenseTypeL.TabIndex = 9;
            L_LicenseTypeL.Text = "License:";
            // 
            // L_LicenseType
            // 
            L_LicenseType.Dock = DockStyle.Fill;
            L_LicenseType.Location = new System.Drawing.Point(60, 0);
            L_LicenseType.Name = "L_LicenseType";
            L_LicenseType.Size = new System.Drawing.Size(335, 21);
            L_LicenseType.TabIndex = 10;
            L_LicenseType.Text = "L_LicenseType";
            // 
            // P_LicenseType
            // 
            P_LicenseType.Controls.Add(L_LicenseType);
            P_LicenseType.Controls.Add(LL_Change);
            P_LicenseType.Controls.Add(LL_Register);
            P_LicenseType.Controls.Add(L_LicenseTypeL);
            P_LicenseType.Dock = DockStyle.Top;
            P_LicenseType.Location = new System.Drawing.Point(0, 0);
            P_LicenseType.Name = "P_LicenseType";
            P_LicenseType.Size = new System.Drawing.Size(500, 21);
            P_LicenseType.TabIndex = 11;
            // 
            // LL_Change
            // 
            LL_Change.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Change.AutoSize = true;
            LL_Change.DisabledLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Change.Dock = DockStyle.Right;
            LL_Change.ForeColor = System.Drawing.Color.DodgerBlue;
            LL_Change.LinkBehavior = LinkBehavior.NeverUnderline;
            LL_Change.LinkColor = System.Drawing.Color.DodgerBlue;
            LL_Change.Location = new System.Drawing.Point(395, 0);
            LL_Change.Name = "LL_Change";
            LL_Change.Size = new System.Drawing.Size(51, 13);
            LL_Change.TabIndex = 12;
            LL_Change.TabStop = true;
            LL_Change.Text = "Change";
            LL_Change.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Change.LinkClicked += LL_Change_LinkClicked;
            // 
            // LL_Register
            // 
            LL_Register.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Register.AutoSize = true;
            LL_Register.DisabledLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Register.Dock = DockStyle.Right;
            LL_Register.ForeColor = System.Drawing.Color.DodgerBlue;
            LL_Register.LinkBehavior = LinkBehavior.NeverUnderline;
            LL_Register.LinkColor = System.Drawing.Color.DodgerBlue;
            LL_Register.Location = new System.Drawing.Point(446, 0);
            LL_Register.Name = "LL_Register";
            LL_Register.Size = new System.Drawing.Size(54, 13);
            LL_Register.TabIndex = 11;
            LL_Register.TabStop = true;
            LL_Register.Text = "Register";
            LL_Register.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            LL_Register.LinkClicked += LL_Register_LinkClicked;
            // 
            // P_FreewarePanel
            // 
            P_FreewarePanel.Controls.Add(L_FreeLicenseInfo);
            P_FreewarePanel.Controls.Add(LL_ShowFullList);
            P_FreewarePanel.Controls.Add(LL_Refresh);
            P_FreewarePanel.Dock = DockStyle.Top;
            P_FreewarePanel.Location = new System.Drawing.Point(0, 42);
            P_FreewarePanel.Name = "P_FreewarePanel";
            P_FreewarePanel.Size = new System.Drawing.Size(500, 21);
            P_FreewarePanel.TabIndex = 12;
            // 
            // LL_ShowFullList
            // 
            LL_ShowFullList.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            LL_ShowFullList.AutoSize = true;
            LL_ShowFullList.DisabledLinkColor = System.Drawing.Color.DodgerBlue;
            LL_ShowFullList.Dock = DockStyle.Right;
            LL_ShowFullList.ForeColor = System.Drawing.Color.DodgerBlue;
            LL_ShowFullList.LinkBehavior = LinkBehavior.NeverUnderline;
            LL_ShowFullList.LinkColor = System.Drawing.Color.DodgerBlue;
            LL_ShowFullList.Location = new System.Drawing.Point(365, 0);
            LL_ShowFullList.Name = "LL_ShowFullList";
            LL_ShowFullList.Size = new System.Drawing.Size(84, 13);
            LL_ShowFullList.TabIndex = 9;
            LL_ShowFullList.TabStop = true;
            LL_ShowFullList.Text = "Show Full List";
            LL_ShowFullList.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            LL_ShowFullList.LinkClicked += LL_ShowFullList_LinkClicked;
            // 
            // P_Main
            // 
            P_Main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            P_Main.Controls.Add(P_FreewareComanyList);
            P_Main.Controls.Add(P_FreewarePanel);
            P_Main.Controls.Add(P_RegisterToPanel);
            P_Main.Controls.Add(P_LicenseType);
            P_Main.Location = new System.Drawing.Point(50, 9);
            P_Main.MinimumSize = new System.Drawing.Size(0, 40);
            P_Main.Name = "P_Main";
            P_Main.Size = new System.Drawing.Size(500, 238);
            P_Main.TabIndex = 13;
            // 
            // P_FreewareComanyList
            // 
            P_FreewareComanyList.Controls.Add(TB_Company);
            P_FreewareComanyList.Dock = DockStyle.Fill;
            P_FreewareComanyList.Location = new System.Drawing.Point(0, 63);
            P_FreewareComanyList.Name = "P_FreewareComanyList";
            P_FreewareComanyList.Padding = new Padding(0, 0, 5, 0);
            P_FreewareComanyList.Size = new System.Drawing.Size(500, 175);
            P_FreewareComanyList.TabIndex = 15;
            // 
            // P_RegisterToPanel
            // 
            P_RegisterToPanel.Controls.Add(L_RegisterTo);
            P_RegisterToPanel.Controls.Add(L_RegisterToL);
            P_RegisterToPanel.Dock = DockStyle.Top;
            P_RegisterToPanel.Location = new System.Drawing.Point(0, 21);
            P_RegisterToPanel.Name = "P_RegisterToPanel";
            P_RegisterToPanel.Size = new System.Drawing.Size(500, 21);
            P_RegisterToPanel.TabIndex = 13;
            // 
            // L_RegisterTo
            // 
            L_RegisterTo.Dock = DockStyle.Fill;
            L_RegisterTo.Location = new System.Drawing.Point(85, 0);
            L_RegisterTo.Name = "L_RegisterTo";
            L_RegisterTo.Size = new System.Drawing.Size(415, 21);
            L_RegisterTo.TabIndex = 12;
            L_RegisterTo.Text = "L_RegisterTo";
            // 
            // L_RegisterToL
            // 
            L_RegisterToL.AutoSize = true;
            L_RegisterToL.Dock = DockStyle.Left;
            L_RegisterToL.Font = new System.Drawing.Font("Verdana", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            L_RegisterToL.Location = new System.Drawing.Point(0, 0);
            L_RegisterToL.Name = "L_RegisterToL";
            L_RegisterToL.Size = new System.Drawing.Size(85, 13);
            L_RegisterToL.TabIndex = 11;
            L_RegisterToL.Text = "Register To:";
            // 
            // LicenseInfoControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(P_Main);
            Controls.Add(PB_Icon);
            Font = new System.Drawing.Font("Verdana", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            Name = "LicenseInfoControl";
            Size = new System.Drawing.Size(560, 260);
            ((ISupportInitialize)PB_Icon).EndInit();
            P_LicenseType.ResumeLayout(false);
            P_LicenseType.PerformLayout();
            P_FreewarePanel.ResumeLayout(false);
            P_FreewarePanel.PerformLayout();
            P_Main.ResumeLayout(false);
            P_FreewareComanyList.ResumeLayout(false);
            P_FreewareComanyList.PerformLayout();
            P_RegisterToPanel.ResumeLayout(false);
            P_RegisterToPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
