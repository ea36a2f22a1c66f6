/*
 * Shows the product name and assembly version on a page with a single OK button.
 */
using TBS.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class AboutPage : Page
    {
        public AboutPage()
        {
            InitializeComponent();
            InitalizeDefaultBottomMenuButton(PageDefaultButtons.Ok);

            Title = Names.Menu_About;
            L_ProductName.Text = ApplicationInfo.ProductName;
            // Version.ToString prints every part of the assembly version after "v. ".
            L_ProductVersion.Text = $"v. {ApplicationInfo.ProductVersion}";
        }
    }
}
