/*
 * Supplies the main window's controller. It builds the title from the product name and major.minor
 * version and returns a new MainPage as the home page. A static helper shows the About page as a
 * centered dialog with no minimize or maximize box.
 */
using TBS.Forms;
using TBS.Threading;
using LSACreator.Forms.Pages;
using TBS.UI;
using System.Windows.Forms;

namespace LSACreator.Forms.Controllers
{
    public class MainController : Controller
    {
        public MainController()
        {
            // For version 2.5.1 the title reads "{product} v. 2.5", because build and revision
            // numbers are left out.
            Title = $"{ApplicationInfo.ProductName} v. {ApplicationInfo.ProductVersion.Major}.{ApplicationInfo.ProductVersion.Minor}";            
        }

        protected override Page GetHomePage()
        {
            return new MainPage();
        }

        public static void ShowAboutDialog()
        {
            var page = new AboutPage();
            page.ShowDialog(
                x => {
                    x.Icon = Properties.Resources.flag_blue_icon;
                    x.MinimizeBox = false;
                    x.MaximizeBox = false;
                    x.StartPosition = FormStartPosition.CenterParent;
                }
            );
        }
    }
}
