/*
 * Lets the user edit a Project's name and library post-build script on a page with OK and Cancel
 * buttons. The constructor copies the project's values into the controls, and Apply writes them
 * back. In the freeware build the script editor and the argument list are disabled and greyed, and
 * the script is never written back. Otherwise the free-license notice is hidden. Double-clicking
 * an argument name in the list inserts it into the script box at the caret.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TBS;
using TBS.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class ProjectSettingsPage : Page
    {
        public Project Project { get; private set; }
        private Timer m_timer = new Timer();

        public ProjectSettingsPage(Project project)
        {
            InitializeComponent();
            InitalizeOkCancelBottomMenu();

            Project = project;

            // Both BackColor and the BoxPanel's own BackgroundColor are set to WhiteSmoke, so the
            // whole box, not just its child controls, looks inactive.
            if (ApplicationInfo.IsFreewareVersion)
            {
                LB_LibraryPostBuildScript_Arguments.Enabled = false;
                P_LibraryPostBuildScript.Enabled = false;
                BP_LibraryPostBuildScript.BackColor = Color.WhiteSmoke;
                LB_LibraryPostBuildScript_Arguments.BackColor = Color.WhiteSmoke;
                BP_LibraryPostBuildScript.BackgroundColor = Color.WhiteSmoke;
                TB_LibraryPostBuildScript.BackColor = Color.WhiteSmoke;
            }
            else
            {
                P_FreeLicenseInfo.Visible = false;
            }

            // The names are taken from the LibraryPostBuildScriptArguments type, so the list shows
            // exactly what ScriptManager reports for that type.
            LB_LibraryPostBuildScript_Arguments.Items.AddRange(ScriptManager.GetArgumentsNames(typeof(LibraryPostBuildScriptArguments)));


            TB_ProjectName.Text = project.ProjectName;
            TB_LibraryPostBuildScript.Text = project.LibraryPostBuildScript;
        }

        protected override bool Apply()
        {
            this.Project.ProjectName = TB_ProjectName.Text;
            // In freeware the project's stored script is kept, even if the disabled box somehow
            // holds different text.
            if (!ApplicationInfo.IsFreewareVersion)
            {
                this.Project.LibraryPostBuildScript = TB_LibraryPostBuildScript.Text;
            }

            return base.Apply();
        }

        private void LB_LibraryPostBuildScript_Arguments_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = this.LB_LibraryPostBuildScript_Arguments.IndexFromPoint(e.Location);
            // IndexFromPoint returns -1 for a click below the last item, so double-clicking empty
            // space does nothing.
            if (index >= 0 && index < LB_LibraryPostBuildScript_Arguments.Items.Count)
            {
                // Zapamatování indexů
                int start_index = TB_LibraryPostBuildScript.SelectionStart;
                int len_index = TB_LibraryPostBuildScript.SelectionLength;

                // Any selected text is replaced by the name. For example, with text "abcd", start
                // 1 and length 2, Remove gives "ad" and Insert of "X" gives "aXd".
                string item = LB_LibraryPostBuildScript_Arguments.Items[index].ToString();
                string scriptText = TB_LibraryPostBuildScript.Text;

                // smazání
                if (start_index >= 0 && len_index > 0)
                    scriptText = scriptText.Remove(start_index, len_index);

                // vložení nebo přidání
                if (start_index >= 0)
                    scriptText = scriptText.Insert(start_index, item);
                else
                    scriptText += item;

                // Nastavení a obnovení indexů
                TB_LibraryPostBuildScript.Text = scriptText;
                // Assigning Text resets the caret, so it is put right after the inserted name,
                // which is index 2 in the example above.
                TB_LibraryPostBuildScript.SelectionStart = start_index + item.Length;
                TB_LibraryPostBuildScript.SelectionLength = 0;

                TB_LibraryPostBuildScript.Focus();
            }
        }
    }
}
