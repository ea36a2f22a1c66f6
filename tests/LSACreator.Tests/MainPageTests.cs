/*
 * Tests drive the real WinForms main window and pages: StartMainWindow builds a Navigator with a
 * MainController, stores it as Program.MainForm and pumps messages, and the helpers then find
 * controls by name or invoke private event handlers by reflection. The first test opens two
 * projects, closes the window and starts a new one, so the recent-project list has to be read back
 * through ProjectManager before removal, a missing file and clearing are checked. The second test
 * steps through the project properties dialog with Gui.Run, and the third writes a German
 * satellite assembly with Mono.Cecil and switches the UI culture through the language box.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using LSACreator.Forms.Controllers;
using LSACreator.Forms.Pages;
using Mono.Cecil;
using TBS;
using TBS.Forms;
using TBS.User;
using Xunit;

namespace LSACreator.Tests
{
    public class MainPageTests
    {
        // The main window as Program.MainCore makes it, known as Program.MainForm.
        private static Navigator StartMainWindow()
        {
            // The window is stored as Program.MainForm before Show, so code that reaches the main
            // form through Program finds this instance, and DoEvents lets the load handlers fill
            // the page before the test reads its controls.
            Navigator main = new Navigator { Controller = new MainController() };
            typeof(Program).GetProperty(nameof(Program.MainForm)).SetValue(null, main);
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// The handler is looked up as a non-public instance method and called with the given
        /// sender and null event args, so it must tolerate null args; a wrong name makes GetMethod
        /// return null and the call throw.
        /// </summary>
        private static void Call(object page, string handler, object sender) =>
            page.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new[] { sender, null });

        /// <summary>
        /// Find searches all nested children and Single throws on zero or several matches, so each
        /// looked-up name must be unique under the parent.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Sorting by Top puts the links in on-screen order, so index 0 is the topmost, most
        /// recently opened project.
        /// </summary>
        private static LinkLabel[] RecentLinks(Navigator main) =>
            Find<Panel>(main, "BP_RecentProject").Controls.OfType<LinkLabel>().OrderBy(x => x.Top).ToArray();

        /// <summary>
        /// The test polls for a visible tree whose root node carries the Project at that location
        /// instead of checking right after OpenProject.
        /// </summary>
        private static void WaitForProject(Navigator main, string location) =>
            Gui.WaitFor(() => main.Controls.Find("TV_Tree", true).Any(x => x.Visible && ((Project)((TreeView)x).Nodes[0].Tag).ProjectLocation == location));

        [Fact]
        public void RecentProjects_OpenedGoOnTop_OpenRemoveAndClearFromMainPage()
        {
            string directory = TestLibrary.TempDirectory();
            string first = Path.Combine(directory, "First.lsaproj"), second = Path.Combine(directory, "Second.lsaproj");
            using (Navigator main = StartMainWindow())
            {
                // Clearing first removes entries left by earlier runs, so the empty assertion and
                // the later order hold.
                Call(Gui.All(main).OfType<MainPage>().Single(), "LL_ClearRecentProjects_LinkClicked", null);
                Assert.Empty(RecentLinks(main));
                // New project (after its file dialog), twice
                ProjectManager.OpenProject(first, true);
                WaitForProject(main, first);
                ProjectManager.OpenProject(second, true);
                WaitForProject(main, second);
                // Closing ends the first start; the next window has to rebuild the list from what
                // ProjectManager kept.
                main.Close();
            }

            // the next start lists them, the last opened on top
            using (Navigator main = StartMainWindow())
            {
                MainPage page = Gui.All(main).OfType<MainPage>().Single();
                // Tag holds the full path while Text shows the file name without extension,
                // padded, hence the Trim.
                Assert.Equal(new[] { second, first }, RecentLinks(main).Select(x => x.Tag));
                Assert.Equal("First", RecentLinks(main)[1].Text.Trim());

                // right click on the second, Remove from list
                LinkLabel link = RecentLinks(main)[0];
                Point point = link.PointToScreen(new Point(2, 2));
                // The screen point is packed with Y in the high and X in the low 16 bits, e.g.
                // (100, 50) gives 50 << 16 | 100 = 3276900.
                Message message = Message.Create(link.Handle, 0x007B, link.Handle, (IntPtr)((point.Y << 16) | point.X));
                // WndProc is protected, so it is reached by reflection; handling the message opens
                // the link's context menu, whose item is then clicked.
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { message });
                link.ContextMenuStrip.Items["TSMI_RemoveFromList"].PerformClick();
                Assert.Equal(new[] { first }, RecentLinks(main).Select(x => x.Tag));
                // Removal also changes the stored list, not just the links on the page.
                Assert.Equal(new[] { first }, ProjectManager.GetRecentProjectPaths());

                // a project file that is gone is reported, not opened
                link = RecentLinks(main)[0];
                // With the file moved away, the click only sets the status text; moving it back
                // lets the same link open the project.
                File.Move(first, first + ".moved");
                Call(page, "RecentProjectLink_Click", link);
                Assert.Equal(ExceptionNames.FileNotExistsException, main.State.Text);
                File.Move(first + ".moved", first);
                Call(page, "RecentProjectLink_Click", link);
                WaitForProject(main, first);

                Call(page, "LL_ClearRecentProjects_LinkClicked", null);
                Assert.Empty(RecentLinks(main));
                Assert.Empty(ProjectManager.GetRecentProjectPaths());
                main.Close();
            }
        }

        [Fact]
        public void ProjectProperties_RefuseAnInvalidName_RenameTheTree_AndAreSaved()
        {
            Project project = new Project(Path.Combine(TestLibrary.TempDirectory(), "Props.lsaproj"), true);
            using (Navigator navigator = new Navigator())
            {
                // The page gets its project before Show, in a navigator without a controller.
                LocalizationPage page = navigator.Navigate(new LocalizationPage());
                page.Project = project;
                navigator.Show();
                TreeView tree = Find<TreeView>(page, "TV_Tree");
                // The root node shows the file name while ProjectName is unset, as the later null
                // check confirms.
                Assert.Equal("Props", tree.Nodes[0].Text);

                // Each step acts on the form on top: a name with a slash is entered and refused,
                // the message box is closed, then a valid name is accepted.
                Gui.Run(() => page.ProjectProperties(null, EventArgs.Empty),
                    Gui.Do(() => Gui.Find<TextBox>("TB_ProjectName").Text = "Bad/Name"),
                    Gui.Do(() =>
                    {
                        // the error of a user's click goes to Application.ThreadException, which the navigator shows
                        Button ok = Gui.All(Gui.TopForm).OfType<Button>().Single(x => x.Text == "OK");
                        try { ok.PerformClick(); }
                        catch (UserException ex) { ok.BeginInvoke(new Action(() => Application.OnThreadException(ex))); }
                    }),
                    () =>
                    {
                        // the refusal's message, over the dialog that stays open
                        Form box = Gui.TopForm;
                        // Returning false covers the moment before the refusal's box has appeared
                        // over the dialog.
                        if (box is Navigator)
                            return false;
                        // The refused name leaves the project untouched.
                        Assert.Null(project.ProjectName);
                        box.Close();
                        return true;
                    },
                    Gui.Do(() => Gui.Find<TextBox>("TB_ProjectName").Text = "Renamed"),
                    Gui.Click("OK"));

                // Accepting renames the tree's root and marks the project for saving.
                Assert.Equal("Renamed", tree.Nodes[0].Text);
                Assert.True(project.NeedSave);
                page.SaveProject(null, EventArgs.Empty);
            }
            // Reloading the file after the navigator is disposed shows that the name reached disk.
            Assert.Equal("Renamed", new Project(project.ProjectLocation).ProjectName);
        }

        [Fact]
        public void LanguageBox_SwitchesTheUiCulture_AndReappliesThePageTexts()
        {
            // The current UI culture is kept so the finally block can restore it for later tests.
            CultureInfo uiCulture = ApplicationInfo.UICulture, german = new CultureInfo("de");
            AssemblyName name = typeof(Program).Assembly.GetName();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, german.Name);
            try
            {
                // a German satellite of the program in its folder, as a translation of LSACreator would be
                using (AssemblyDefinition satellite = AssemblyDefinition.CreateAssembly(new AssemblyNameDefinition(name.Name + ".resources", name.Version) { Culture = german.Name }, name.Name + ".resources", ModuleKind.Dll))
                using (MemoryStream stream = new MemoryStream())
                using (ResourceWriter writer = new ResourceWriter(stream))
                {
                    writer.AddResource("CI_NewProject.Text", "Neues Projekt");
                    writer.Generate();
                    satellite.MainModule.Resources.Add(new EmbeddedResource(typeof(MainPage).FullName + ".de.resources", Mono.Cecil.ManifestResourceAttributes.Public, stream.ToArray()));
                    Directory.CreateDirectory(folder);
                    satellite.Write(Path.Combine(folder, name.Name + ".resources.dll"));
                }

                using (Navigator main = StartMainWindow())
                {
                    // listed as MainPage.ReloadLanguages lists the language folders beside the program
                    ComboBox box = Find<ComboBox>(main, "CB_Language");
                    // Add returns the new item's index, and selecting it sets
                    // ApplicationInfo.UICulture and reapplies the texts.
                    box.SelectedIndex = box.Items.Add(new NamedValue<CultureInfo>(german, CultureHelper.GetDisplayName(german)));
                    Assert.Equal(german, ApplicationInfo.UICulture);
                    Assert.Equal(new[] { "Neues Projekt", "Open project" }, new[] { Find<Control>(main, "CI_NewProject").Text, Find<Control>(main, "CI_OpenProject").Text });

                    // Item 0 selects a neutral language, as the next assertion checks.
                    box.SelectedIndex = 0;
                    Assert.True(CultureHelper.IsNeutralLanguage(ApplicationInfo.UICulture));
                    Assert.Equal("New project", Find<Control>(main, "CI_NewProject").Text);
                    main.Close();
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the culture and the "de" folder beside the
                // program never leak into other tests.
                ApplicationInfo.UICulture = uiCulture;
                Directory.Delete(folder, true);
            }
        }
    }
}
