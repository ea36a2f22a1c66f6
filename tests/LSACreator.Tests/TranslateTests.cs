/*
 * Drives the three kinds of automatic translation the way a user would. A German localization of a
 * small library is opened in a LocalizationPage inside a Navigator that Program.MainForm points
 * to. A tool-strip item is clicked, and Gui steps accept the settings, start the run and apply the
 * results. The tests then read the German texts and flags back from the project. They cover a
 * tab-separated dictionary file, the Google Translate client against a server started in the test
 * on port 58731, and a translator from a plug-in found in the plug-ins folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GoogleTranslateStandIn;
using LSACreator.Forms.Pages;
using LSACreator.Models.Settings;
using LSACreator.Plugins;
using LSACreator.Translators;
using Mono.Cecil;
using TBS.Forms;
using Xunit;

namespace LSACreator.Tests
{
    public class TranslateTests
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        // Lib.dll with two keys of the same phrase, a phrase the translator may not know, and one already translated
        private static Project CreateProject()
        {
            // Title and Greeting share Hello, so one found phrase fills two keys. Keep starts
            // translated, so the tests can see whether existing texts are kept.
            string root = TestLibrary.TempDirectory();
            string library = TestLibrary.Create(Path.Combine(root, "libs"), "Lib", ("Lib.Strings", new Dictionary<string, string>
            {
                { "Title", "Hello" }, { "Greeting", "Hello" }, { "Bye", "Bye" }, { "Keep", "Keep" }
            }));
            Project project = new Project(Path.Combine(root, "P.lsaproj"), true);
            project.AddLibrary(library).AddLocalization(German);
            GermanOf(project)["Keep"].Value = "Behalten";
            return project;
        }

        private static ResourceData GermanOf(Project project)
        {
            // The project has one library with one resource; Single throws otherwise.
            return project.Libraries.Single().Resources.Single()[German];
        }

        // Program.MainForm, the program's main window, which LibraryResource.Translate asks whether the window is up
        private static PropertyInfo MainForm => typeof(Program).GetProperty("MainForm");

        // The project open in the program's window, where the user clicks the tool strip's translate item. The user accepts the
        // translate settings, starts once the cost is computed and applies the translations.
        private static void Translate(Project project, Func<LocalizationPage, ToolStripItem> item)
        {
            // MainForm is static state shared with other tests, so its current value is kept here
            // and put back after the window is disposed.
            object previous = MainForm.GetValue(null);
            using (Navigator main = new Navigator())
            {
                MainForm.SetValue(null, main);
                LocalizationPage page = main.Navigate(new LocalizationPage());
                page.Project = project;
                main.Show();
                // The steps run in order: click the item, press OK in the settings dialog, start,
                // then apply. The start step returns false while B_StartStop is missing or
                // disabled, and true once it has clicked it.
                Gui.Run(() => item(page).PerformClick(),
                    Gui.Click("OK"),
                    () =>
                    {
                        Button startStop = Gui.Find<Button>("B_StartStop");
                        if (startStop == null || !startStop.Enabled)
                            return false;
                        startStop.PerformClick();
                        return true;
                    },
                    Gui.Click(Names.ApplyTranslations));
            }
            MainForm.SetValue(null, previous);
        }

        private static ToolStripItem ToolItem(LocalizationPage page, string name)
        {
            // Find with true also searches drop-down items; exactly one item of that name must
            // exist across the page's tool strips.
            return Gui.All(page).OfType<ToolStrip>().SelectMany(x => x.Items.Find(name, true)).Single();
        }

        [Fact]
        public void DictionaryTranslation_AppliesFoundPhrasesAsAutoTranslated()
        {
            Project project = CreateProject();
            string file = Path.Combine(TestLibrary.TempDirectory(), "de.txt");
            // Each line holds a source text and its translation, separated by a tab.
            File.WriteAllText(file, "Hello\tHallo\r\nKeep\tBehalte\r\n");
            List<DictionaryInfo> dictionaries = ApplicationSettings.Instance.DictionaryTranslator.Dicionaries;
            // The dictionary goes into the shared settings with the invariant culture as source
            // and German as target. It is cleared afterwards even if the translation fails.
            dictionaries.Add(new DictionaryInfo { SourceLanguage = CultureInfo.InvariantCulture, TargetLanguage = German, DictionaryFilePath = file });
            try
            {
                Translate(project, page => ToolItem(page, "TSB_TranslateListUsingTxtDictionary"));
            }
            finally
            {
                dictionaries.Clear();
            }

            ResourceData german = GermanOf(project);
            // Both keys whose text is Hello get Hallo from one dictionary line.
            Assert.Equal("Hallo", german["Title"].Value);
            Assert.Equal("Hallo", german["Greeting"].Value);
            Assert.Equal(TranslationFlag.AutoTranslated, german["Title"].Flag);
            Assert.Equal(TranslationFlag.AutoTranslated, german["Greeting"].Flag);
            // Bye isn't in the dictionary, so it stays empty and unflagged.
            Assert.True(string.IsNullOrEmpty(german["Bye"].Value));
            Assert.NotEqual(TranslationFlag.AutoTranslated, german["Bye"].Flag);
            // Keep keeps Behalten although the dictionary gives Behalte: the accepted settings
            // leave existing translations alone.
            Assert.Equal("Behalten", german["Keep"].Value);
        }

        [Fact]
        public void GoogleTranslation_FillsTargets_AndWrongKeyEndsInGooglesMessage()
        {
            Project project = CreateProject();
            // The server answers requests made with the key key; it stops when it is disposed at
            // the end of the block.
            using (new GoogleTranslateServer(58731, "key"))
            {
                ApplicationSettings.Instance.GoogleTranslator.APIKey = "key";
                Translate(project, page => ToolItem(page, "TSB_TranslateListUsingGoogleTranslate"));
                // Returned translations are the source text prefixed with [de].
                Assert.Equal("[de] Hello", GermanOf(project)["Greeting"].Value);
                Assert.Equal("[de] Bye", GermanOf(project)["Bye"].Value);
                Assert.Equal(TranslationFlag.AutoTranslated, GermanOf(project)["Bye"].Flag);

                // with the main window not shown (as from the command line) the translator's error ends the translation
                ApplicationSettings.Instance.GoogleTranslator.APIKey = "wrong";
                // The settings are built directly; OverrideExistingTranslation makes even
                // translated keys get requested again.
                TranslateSettings settings = new TranslateSettings { SourceCulture = CultureInfo.InvariantCulture, SourceCultureLanguage = CultureInfo.GetCultureInfo("en"), DestinationCulture = German, DestinationCultureLanguage = German, OverrideExistingTranslation = true };
                Library library = project.Libraries.Single();
                TreeSelection selection = new TreeSelection(project, new[] { library }, library.Resources.ToArray(), new[] { GermanOf(project) }, false);
                TranslateInfo info = new TranslateInfo(settings, new GoogleTranslatorCreator().CreateTranslator(), selection);
                // The cost is computed before translating, as the page does, and the cache is then
                // emptied.
                selection.CalculateTranslateCost(info);
                info.Cache.Clear();
                object previous = MainForm.GetValue(null);
                // The navigator becomes MainForm but is never shown, which is the case the comment
                // above describes.
                using (Navigator main = new Navigator())
                {
                    MainForm.SetValue(null, main);
                    Exception error = Assert.ThrowsAny<Exception>(() => selection.Translate(info));
                    // The exception message starts with the text the service returns for an
                    // invalid key.
                    Assert.StartsWith("API key not valid. Please pass a valid API key.", error.Message);
                }
                MainForm.SetValue(null, previous);
            }
        }

        [Fact]
        public void PluginFromPluginsFolder_IsRegistered_AndItsTranslatorFillsTargets()
        {
            Directory.CreateDirectory(ApplicationInfo.ProgramPluginsDirectory);
            // The sample plug-in's assembly is copied in, overwriting any earlier copy.
            File.Copy(typeof(SamplePlugin.PseudoTranslatePlugin).Assembly.Location, Path.Combine(ApplicationInfo.ProgramPluginsDirectory, "SamplePlugin.dll"), true);
            // beside it a plug-in whose dependency is missing: its types can't be loaded
            AssemblyDefinition broken = AssemblyDefinition.CreateAssembly(new AssemblyNameDefinition("BrokenPlugin", new Version(1, 0)), "BrokenPlugin", ModuleKind.Dll);
            AssemblyNameReference missing = new AssemblyNameReference("MissingDependency", new Version(1, 0));
            broken.MainModule.AssemblyReferences.Add(missing);
            // The only type's base type lives in MissingDependency, an assembly that doesn't
            // exist, so loading the types fails.
            broken.MainModule.Types.Add(new TypeDefinition("BrokenPlugin", "Plugin", Mono.Cecil.TypeAttributes.Public, new TypeReference("MissingDependency", "Base", broken.MainModule, missing)));
            broken.Write(Path.Combine(ApplicationInfo.ProgramPluginsDirectory, "BrokenPlugin.dll"));
            try
            {
                // LoadPlugins is private, so it is called by reflection; the test expects it to
                // register SamplePlugin despite the broken file beside it.
                typeof(Program).GetMethod("LoadPlugins", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            finally
            {
                // The folder is removed even when loading throws.
                Directory.Delete(ApplicationInfo.ProgramPluginsDirectory, true);
            }
            Plugin plugin = PluginManager.Plugins.Single(x => x.InternalName == "SamplePlugin");

            Project project = CreateProject();
            // The plug-in must offer exactly one translator; its display name is the text of the
            // drop-down item that gets clicked.
            string name = plugin.GetTranslatorsCreators().Single().TranslatorDisplayName;
            Translate(project, page => ((ToolStripSplitButton)ToolItem(page, "TSSB_TranslateListUsingPluginTranslators")).DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == name));
            // The plug-in's translation wraps the culture name and the source text in tildes.
            Assert.Equal("~de-DE: Hello~", GermanOf(project)["Title"].Value);
            Assert.Equal(TranslationFlag.AutoTranslated, GermanOf(project)["Title"].Flag);
        }
    }
}
