/*
 * Runs the start page: on load it fills the language picker from culture-named subfolders of the
 * startup directory, builds the recent-project links, centers the menu and main panel, and shows
 * or hides the freeware notice. It subscribes to ApplicationInfo.LicenseChanged on load and
 * unsubscribes on close, so those two steps must stay paired. Each recent-project link carries its
 * file path in Tag, and both the link click handler and the shared context menu read it back from
 * there. Picking a language sets ApplicationInfo.UICulture and reapplies localized Text across the
 * control tree.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LSACreator.Licensing;
using TBS;
using TBS.Controls;
using TBS.Data;
using TBS.Diagnostics;
using TBS.Forms;
using TBS.IO;

namespace LSACreator.Forms.Pages
{
    public partial class MainPage : Page
    {
        public MainPage()
        {
            InitializeComponent();
        }

        protected override void OnPageLoad()
        {
            base.OnPageLoad();

            // Paired with the removal in OnPageClosed, so a closed page no longer reacts to
            // license changes.
            ApplicationInfo.LicenseChanged += ApplicationInfo_LicenseChanged;

            ReloadLanguages();
            ReloadRecentProject();
            RefreshMenuButtonLocation();
            RefreshLicense();
        }

        protected override void OnPageClosed()
        {
            base.OnPageClosed();

            ApplicationInfo.LicenseChanged -= ApplicationInfo_LicenseChanged;
        }

        private void ReloadLanguages()
        {
            CB_Language.Items.Clear();
            // Index 0 is the invariant culture (empty name), used as the fallback when no folder
            // matches the current UI culture.
            CB_Language.Items.Add(new NamedValue<CultureInfo>(new CultureInfo(string.Empty), Names.Neutral));

            foreach (string directory in Directory.GetDirectories(Application.StartupPath))
            {
                try
                {
                    // Every subdirectory name is tried as a culture name; a name CultureInfo
                    // rejects throws, and the empty catch below simply skips that folder.
                    string cultureName = Path.GetFileName(directory);

                    if (
                        string.Equals(cultureName, "Plugins", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(cultureName, "Dictionaries", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(cultureName, "runtimes", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(cultureName, "ref", StringComparison.OrdinalIgnoreCase)
                    )
                    {
                        continue;
                    }

                    CultureInfo culture = new CultureInfo(cultureName);

                    int index = CB_Language.Items.Add(new NamedValue<CultureInfo>(culture, CultureHelper.GetDisplayName(culture)));

                    // A folder is selected on an exact match with the current UI culture, or on a
                    // match with its parent while nothing is selected yet. Setting SelectedIndex
                    // raises CB_Language_SelectedIndexChanged, which assigns
                    // ApplicationInfo.UICulture, so later iterations compare against the newly
                    // assigned value.
                    if (CB_Language.SelectedIndex == -1 || culture.Name == ApplicationInfo.UICulture.Name)
                    {
                        if (culture.Name == ApplicationInfo.UICulture.Name || culture.Name == ApplicationInfo.UICulture.Parent.Name)
                        {
                            CB_Language.SelectedIndex = index;
                        }
                    }
                }
                catch
                {

                }
            }

            // If nothing matched, -1 becomes 0 and the neutral entry is selected.
            CB_Language.SelectedIndex = Math.Max(0, CB_Language.SelectedIndex);

            // The picker is shown only when at least one culture folder was found besides the
            // neutral entry.
            P_Language.Visible = CB_Language.Items.Count > 1;
        }

        /// <summary>
        /// Rebuilds the list from scratch, so it can be called again after the recent-project list
        /// changes.
        /// </summary>
        private void ReloadRecentProject()
        {
            BP_RecentProject.Controls.Clear();

            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(16, 16);
            imageList.Images.Add(new Icon(Properties.Resources.flag_green_icon, 16, 16));

            // Added in reverse because a Dock=Top control added later is laid out above earlier
            // ones, so the list appears in the order ProjectManager returns it.
            foreach (string path in Enumerable.Reverse(ProjectManager.GetRecentProjectPaths()))
            {
                string fileName = FileManager.GetFileNameFromPath(path);
                // Only the last extension is removed: "report.v2.xml" becomes "report.v2", and a
                // name with no dot stays unchanged.
                if (fileName.LastIndexOf('.') != -1)
                {
                    fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
                }

                LinkLabel link = new LinkLabel();
                link.ForeColor = Color.Black;
                link.LinkColor = Color.Black;
                link.ActiveLinkColor = Color.Black;
                link.VisitedLinkColor = Color.Black;
                link.LinkBehavior = LinkBehavior.NeverUnderline;

                // The leading spaces leave room for the 16x16 icon drawn at MiddleLeft; the
                // LinkArea covers the whole text, spaces included, so the entire row is clickable.
                link.Text = "      " + fileName;
                link.LinkArea = new LinkArea(0, link.Text.Length);
                link.ImageList = imageList;
                link.ImageIndex = 0;
                link.ImageAlign = ContentAlignment.MiddleLeft;
                link.TextAlign = ContentAlignment.MiddleLeft;
                link.Dock = DockStyle.Top;
                // The full path is kept here because the click handler and the context-menu
                // handlers read it back from Tag.
                link.Tag = path;
                link.ContextMenuStrip = CMS_ProjectMenu;
                link.Click += RecentProjectLink_Click;
                BP_RecentProject.Controls.Add(link);

                Navigator.SetToolTip(link, path, DataStateType.None);
            }

            // With no recent projects the panel is hidden.
            P_RecentProject.Visible = BP_RecentProject.Controls.Count > 0;
        }

        private void RefreshMenuButtonLocation()
        {
            CI_NewProject.Left = (P_MainMenu.Width - CI_NewProject.Width) / 2;
            CI_OpenProject.Left = (P_MainMenu.Width - CI_OpenProject.Width) / 2;

            // Centers P_Main in the space above the license bar, for example a 900x600 client, a
            // 500x400 panel and a 40-pixel bar give Left 200 and Top 80.
            P_Main.Left = (ClientSize.Width - P_Main.Width) / 2;
            P_Main.Top = (ClientSize.Height - P_Main.Height - P_LicenseInfo.Height) / 2;
        }

        private void ApplicationInfo_LicenseChanged(Licensing.License obj)
        {
            // BeginInvoke queues the refresh onto the page's UI thread without blocking the
            // raiser, whichever thread raises the event.
            BeginInvoke(new Action(RefreshLicense));
        }

        private void RefreshLicense()
        {
            P_FreewareLimitations.Visible = ApplicationInfo.IsFreewareVersion;
        }

        private void CI_NewProject_Click(object sender, EventArgs e)
        {
            ProjectManager.NewProject();
        }

        private void CI_OpenProject_Click(object sender, EventArgs e)
        {
            ProjectManager.OpenProject();
        }

        private void CB_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ReloadLanguages clears the items, which leaves no selection; there is then nothing
            // to apply.
            if (CB_Language.SelectedIndex == -1)
            {
                return;
            }

            CultureInfo culture = ((NamedValue<CultureInfo>)CB_Language.SelectedItem).Value;

            ApplicationInfo.UICulture = culture;

            ComponentResourceManager res = new ComponentResourceManager(GetType());
            // Walks the whole control tree, children before their parent.
            ApplyResourceToControl(res, this, culture);
        }

        private static void ApplyResourceToControl(ComponentResourceManager res, Control control, CultureInfo lang)
        {
            foreach (Control childControl in control.Controls)
            {
                ApplyResourceToControl(res, childControl, lang);
            }

            // When the resources hold no "<Name>.Text" entry, GetString returns null and the
            // control keeps its current text.
            string resourceText = res.GetString($"{control.Name}.Text");
            control.Text = resourceText ?? control.Text;
        }

        private void RecentProjectLink_Click(object sender, EventArgs e)
        {
            if (sender is LinkLabel link && link.Tag != null)
            {
                // A stale path shows an error state instead of trying to open the project.
                if (!File.Exists(link.Tag.ToString()))
                {
                    Navigator.State = NavigatorState.CreateErrorState(ExceptionNames.FileNotExistsException);
                    return;
                }

                ProjectManager.OpenProject(link.Tag.ToString(), false);
            }
        }

        private void LL_ClearRecentProjects_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProjectManager.ClearRecentProjects();
            ReloadRecentProject();
        }

        private void TSMI_OpenProject_Click(object sender, EventArgs e)
        {
            // SourceControl is the recent-project link the menu was opened on.
            if (CMS_ProjectMenu.SourceControl != null)
            {
                string path = CMS_ProjectMenu.SourceControl.Tag.ToString();

                if (!File.Exists(path))
                {
                    Navigator.State = NavigatorState.CreateErrorState(ExceptionNames.FileNotExistsException);
                    return;
                }

                ProjectManager.OpenProject(path, false);
            }
        }

        private void TSMI_OpenContainingFolder_Click(object sender, EventArgs e)
        {
            if (CMS_ProjectMenu.SourceControl != null)
            {
                try
                {
                    string filePath = CMS_ProjectMenu.SourceControl.Tag.ToString();
                    string directory = Path.GetDirectoryName(filePath);

                    if (!Directory.Exists(directory))
                    {
                        Navigator.State = NavigatorState.CreateErrorState(ExceptionNames.DirectoryNotExistsException);
                        return;
                    }

                    // An existing file is selected in Explorer; when only its folder remains, the
                    // folder is opened instead.
                    if (File.Exists(filePath))
                    {
                        Process.Start("explorer.exe", $"/select, \"{filePath}\"");
                    }
                    else
                    {
                        Process.Start("explorer.exe", $"\"{directory}\"");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, true);
                    throw;
                }
            }
        }

        private void TSMI_RemoveFromList_Click(object sender, EventArgs e)
        {
            if (CMS_ProjectMenu.SourceControl != null)
            {
                ProjectManager.RemoveFromRecentProjects(CMS_ProjectMenu.SourceControl.Tag.ToString());
                // Rebuilt so the removed entry disappears and the panel hides if the list is now
                // empty.
                ReloadRecentProject();
            }
        }

        private void L_FreewareLimitationsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ApplicationInfo.OpenWebsite();
        }
    }
}
