/*
 * Lets the user edit an assembly's signing and attribute settings (key file, delay signing, six
 * text attributes and two four-part versions) and shows a resolved preview of each value in the
 * label beside its box. The constructor loads either defaults or a clone of the library's settings
 * into the controls. GetSettings reads the controls back into a new AssemblySettings object. Apply
 * stores a clone of that object in the library, and RefreshIformation resolves it against
 * Library.Assembly for the preview. The preview is refreshed on each text change and by a
 * two-second timer. In the freeware version the values can be viewed but not applied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LSACreator.Forms.Pages;
using LSACreator.Properties;
using TBS.Forms;
using LSACreator.Models.Settings;
using LSACreator.Models;
using TBS.UI;
using TBS.IO;

namespace LSACreator.Forms.Pages
{
    public partial class AssemblySettingsPage : Page
    {
        #region Private Fields

        /// <summary>
        /// Windows Forms timer whose Tick calls RefreshIformation every 2000 ms once the
        /// constructor enables it, so the preview is refreshed even when no text has changed.
        /// </summary>
        private Timer m_timer;

        #endregion

        #region Properties

        public Library Library { get; private set; }

        #endregion

        #region Constructor

        public AssemblySettingsPage(Library library)
        {
            m_timer = new Timer();
            InitializeComponent();

            // The OK item is kept so it can be disabled in the freeware version; the second item
            // is discarded.
            InitalizeOkCancelBottomMenu(out ButtonMenuItem okButtonItem, out _ );

            if (ApplicationInfo.IsFreewareVersion)
            {
                // Freeware: OK is disabled, and text boxes found by Controls.AllWithChilds become
                // read-only with a grey background.
                okButtonItem.Enabled = false;
                
                // Nur Lesbar
                foreach(var ctrl in Controls.AllWithChilds())
                {
                    if (ctrl is TextBox)
                    {
                        ((TextBox)ctrl).ReadOnly = true;
                        ctrl.BackColor = Color.WhiteSmoke;
                    }
                }
            }
            else
            {
                // Freewarelabel ausblenden
                // (höhe entfernen)
                MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height - L_FreeLicenseInfo.Height);
                MaximumSize = new Size(MaximumSize.Width, MaximumSize.Height - L_FreeLicenseInfo.Height);
                // Minimum and maximum are lowered before Size so the new Size is not held up by
                // the old minimum; for example, a 500-high page with a 40-high notice ends at 460.
                Size = new Size(Size.Width, Size.Height - L_FreeLicenseInfo.Height);
                L_FreeLicenseInfo.Visible = false;

                // Resets the controls to a fresh AssemblySettings; the library is not changed
                // until Apply.
                BottomMenu.Items.Add(Names.Default, (s, e) => LoadSettings(new AssemblySettings())).DockLeft = true;
               
            }

            // Must be set before LoadSettings, which ends in RefreshIformation and so reads
            // Library.Assembly.
            Library = library;
            // A clone is edited, so the library's settings change only through Apply.
            LoadSettings(ApplicationInfo.IsFreewareVersion ? new AssemblySettings() : (AssemblySettings)library.Settings.Clone() );

            m_timer.Interval = 2000;
            m_timer.Tick += (s, e) =>
            {
                RefreshIformation();
            };
            m_timer.Enabled = true;
        }

        #endregion

        #region Event-Handling

        /// <summary>
        /// Only the full version writes a clone of the current control values to the library; the
        /// result is always the base implementation's.
        /// </summary>
        protected override bool Apply()
        {
            if (!ApplicationInfo.IsFreewareVersion)
            {
                Library.Settings = (AssemblySettings)GetSettings().Clone();
            }

            return base.Apply();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each Text assignment can fire TB_TextChanged; the final refresh also covers loads where
        /// nothing changed. Both version part arrays must hold at least four entries.
        /// </summary>
        private void LoadSettings(AssemblySettings settings)
        {
            TB_KeyFile.Text = settings.SignKeyFile;
            CB_DelaySign.Checked = settings.DelaySign;

            TB_Title.Text = settings.Title;
            TB_Company.Text = settings.Company;
            TB_Copyright.Text = settings.Copyright;
            TB_Description.Text = settings.Description;
            TB_Product.Text = settings.Product;
            TB_Trademark.Text = settings.Trademark;

            var parts = settings.AssemblyVersionParts;

            TB_AssemblyVersion_Major.Text = parts[0];
            TB_AssemblyVersion_Minor.Text = parts[1];
            TB_AssemblyVersion_Build.Text = parts[2];
            TB_AssemblyVersion_Revision.Text = parts[3];

            parts = settings.FileVersionParts;

            TB_FileVersion_Major.Text = parts[0];
            TB_FileVersion_Minor.Text = parts[1];
            TB_FileVersion_Build.Text = parts[2];
            TB_FileVersion_Revision.Text = parts[3];

            RefreshIformation();
        }

        /// <summary>
        /// Builds a new object on each call. Version boxes are joined with dots and empty parts are
        /// kept, so "1", "0", "*", "" gives "1.0.*.".
        /// </summary>
        private AssemblySettings GetSettings()
        {
            var settings = new AssemblySettings();

            settings.SignKeyFile = TB_KeyFile.Text;
            settings.DelaySign = CB_DelaySign.Checked;

            settings.Title = TB_Title.Text;
            settings.Company = TB_Company.Text;
            settings.Copyright = TB_Copyright.Text;
            settings.Description = TB_Description.Text;
            settings.Product = TB_Product.Text;
            settings.Trademark = TB_Trademark.Text;

            settings.AssemblyVersionString = string.Join(".",
                    new string[]
                    {
                        TB_AssemblyVersion_Major.Text,
                        TB_AssemblyVersion_Minor.Text,
                        TB_AssemblyVersion_Build.Text,
                        TB_AssemblyVersion_Revision.Text,
                    });

            settings.FileVersionString = string.Join(".",
                    new string[]
                    {
                        TB_FileVersion_Major.Text,
                        TB_FileVersion_Minor.Text,
                        TB_FileVersion_Build.Text,
                        TB_FileVersion_Revision.Text,
                    });

            return settings;

        }

        private void RefreshIformation()
        {
            // Macros are resolved against Library.Assembly, with null as the second argument.
            var settings = GetSettings().ResolveMacros(Library.Assembly, null);

            L_Title.Text = settings.Title;
            L_Company.Text = settings.Company;
            L_Copyright.Text = settings.Copyright;
            L_Description.Text = settings.Description;
            L_Product.Text = settings.Product;
            L_Trademark.Text = settings.Trademark;

            L_AssemblyVersion.Text = settings.AssemblyVersion.ToString();
            L_FileVersion.Text = settings.FileVersion.ToString();
        }

        #endregion

        #region EventHandling

        private void TB_TextChanged(object sender, EventArgs e)
        {
            RefreshIformation();
        }

        /// <summary>
        /// Backspace passes unchanged. '*' clears the box and is then typed itself, leaving "*".
        /// Any other non-digit is changed to '\0' instead of being typed. A digit first strips '*',
        /// so typing 5 into "*" gives "5".
        /// </summary>
        private void TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            var tb = sender as TextBox;

            if(tb == null || tb.ReadOnly)
            {
                return;
            }


            if (e.KeyChar == (char)Keys.Back)
            {

            }
            else if (e.KeyChar == '*')
            {
                tb.Text = string.Empty;
                return;
            }
            else if(!char.IsNumber(e.KeyChar))
            {
                e.KeyChar = '\0';
            }
            else
            {
                tb.Text = tb.Text.Replace("*", "");
            }
        }

        /// <summary>
        /// Marks the box with the error colour when a non-empty path does not exist or the check
        /// throws; an empty path counts as valid.
        /// </summary>
        private void TB_KeyFile_TextChanged(object sender, EventArgs e)
        {
            var file = TB_KeyFile.Text;
            var doesntExists = false;
            
            if(!string.IsNullOrEmpty(file))
            {
                try
                {
                    doesntExists = !System.IO.File.Exists(file);
                }
                catch
                {
                    doesntExists = true;
                }
            }

            TB_KeyFile.BackColor = doesntExists ? ModelStateStyles.ErrorBorderColor : Color.Empty;
        }

        private void B_Browse_Click(object sender, EventArgs e)
        {
            var path = (string)null;
            
            // Filters for .snk and .pfx files. The box changes only when SelectFile returns true,
            // which then re-runs the existence check through TB_KeyFile_TextChanged.
            if(FileManager.SelectFile(ref path, "Key files (*.snk;*.pfx)|*.snk;*.pfx", null))
            {
                TB_KeyFile.Text = path;
            }
        }

        #endregion

    }
}
