/*
 * Lets the user register a license, either by typing a key or by picking an XML license file, or
 * remove the current one. The bottom menu's Register and Remove buttons work out their own enabled
 * or visible state. The radio buttons and text edits call BottomMenu.Refresh to update them.
 */
using TBS.Forms;
using TBS.Threading;

using System;
using System.Windows.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class RegisterProductPage : Page
    {
        public RegisterProductPage()
        {
            InitializeComponent();

            LL_Website.Text = "https://www.vendor.example/lsa".Replace(@"https://www.", "");

            // Register is enabled only when the selected mode has non-empty input, for example
            // code mode with an empty key box stays disabled.
            BottomMenu.Items.Add(Names.Register, Register).
                       RefreshFunction = x => x.Enabled = (RB_RegisterUsingCode.Checked && !string.IsNullOrEmpty(TB_Code.Text)) ||
                                                          (RB_RegisterFromFile.Checked && !string.IsNullOrEmpty(TB_FileLocation.Text));

            ButtonMenuItem removeItem = BottomMenu.Items.Add(Names.Remove, RemoveLicense);
            removeItem.DockLeft = true;
            // Remove shows only while a license is loaded.
            removeItem.RefreshFunction = x => x.Visible = ApplicationInfo.License != null;

            TB_Code.KeyUp += (s, e) =>
            {
                // KeyPress discards the Ctrl+V control character, so pasting is done here on key
                // release instead.
                if (e.KeyData == (Keys.V | Keys.Control))
                {
                    ((TextBox)s).Paste();
                }
            };
        }

        private void Register(object sender, EventArgs e)
        {
            if (RB_RegisterFromFile.Checked)
            {
                try
                {
                    ApplicationInfo.RegisterLicenseFromFile(TB_FileLocation.Text);
                    Close();
                }
                catch (Exception ex)
                {
                    Navigator.HandleError(ex);
                }
            }
            else
            {
                // The key is read on the UI thread before the work moves to the background.
                string code = TB_Code.Text;

                MainThreadManager.RunAtBackground((s, bwe) =>
                {
                    // The progress state is disposed when validation returns or throws.
                    using (var ps = new ProgressState(Names.ValidatingLicenseKey))
                    {
                        ApplicationInfo.RegisterLicenseUsingCode(code);
                    }
                }, (s , bwe) => 
                {
                    Close();
                });
            }
        }

        private void RemoveLicense(object sender, EventArgs e)
        {
            ApplicationInfo.RemoveLocalLicense();
            Close();
        }

        private void RB_RegisterType_CheckedChanged(object sender, EventArgs e)
        {
            TB_Code.Enabled = RB_RegisterUsingCode.Checked;
            TB_FileLocation.Enabled = RB_RegisterFromFile.Checked;
            // Both radio buttons share this handler, so only the chosen mode's inputs stay
            // editable.
            B_Browse.Enabled = RB_RegisterFromFile.Checked;

            BottomMenu.Refresh();
        }

        private void B_Browse_Click(object sender, EventArgs e)
        {
            string fileName = null;

            if (TBS.IO.FileManager.SelectFile(ref fileName, "*.xml|*.xml", null))
            {
                TB_FileLocation.Text = fileName;
            }
        }

        private void TB_Code_TextChanged(object sender, EventArgs e)
        {
            // Both text boxes use this handler, but only the key box is trimmed; the refresh
            // updates Register for either.
            TB_Code.Text = TB_Code.Text.Trim();
            BottomMenu.Refresh();
        }

        private void TB_Code_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void LL_Website_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ApplicationInfo.OpenWebsite();
        }

        private void TB_Code_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts letters, digits, '-' and backspace (code 8); anything else, such as '_', is
            // dropped.
            if (!(char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == '-' || e.KeyChar == 8))
            {
                e.Handled = true;
            }
        }
    }
}
