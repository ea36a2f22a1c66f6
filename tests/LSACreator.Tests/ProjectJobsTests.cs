/*
 * Exercises whole project jobs end to end: each test writes a library with embedded string
 * resources through TestLibrary, then drives a Project through translation, saving, building, XML
 * export and import, or runs the program's executable with command-line switches. Build results
 * are checked in two ways: Mono.Cecil reads the satellite assembly's metadata, and ResourceManager
 * resolves strings from it. Import results are checked by flattening the target's localizations
 * into one sorted string. Command-line runs are checked by exit code and by the files left in the
 * working directory. Each test works in its own new temporary directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using LSACreator.Models.Import;
using LSACreator.Models.Settings;
using Mono.Cecil;
using Xunit;

namespace LSACreator.Tests
{
    public class ProjectJobsTests
    {
        /// <summary>
        /// Shared cultures; a CultureInfo is the key that picks a resource's localization, as in
        /// library.Resources.Single()[German].
        /// </summary>
        private static readonly CultureInfo German = new CultureInfo("de-DE");
        private static readonly CultureInfo French = new CultureInfo("fr-FR");

        /// <summary>
        /// Returns the first constructor argument of the one custom attribute whose type name
        /// matches T, cast to string. Full names are compared because Cecil gives type references
        /// from the read module, not runtime types. Single throws, failing the test, when the
        /// attribute is missing or repeated.
        /// </summary>
        private static string Attribute<T>(AssemblyDefinition assembly)
        {
            return (string)assembly.CustomAttributes.Single(x => x.AttributeType.FullName == typeof(T).FullName).ConstructorArguments[0].Value;
        }

        [Fact]
        public void Build_WritesSatelliteThatResourceManagerReads_WithAssemblySettings()
        {
            string directory = TestLibrary.TempDirectory();
            // The library sits in a libs subfolder away from the project. Its keys hold their own
            // text, so a key left untranslated reads back as the neutral value.
            string libraryPath = TestLibrary.Create(Path.Combine(directory, "libs"), "BuildLib", ("BuildLib.Strings", new Dictionary<string, string> { { "Hello", "Hello" }, { "Bye", "Bye" } }));
            Project project = new Project(Path.Combine(directory, "proj", "P.lsaproj"), true);
            Library library = project.AddLibrary(libraryPath);
            library.AddLocalization(German);
            // Only Hello gets a German text; Bye stays untranslated, and the check below expects
            // the neutral Bye for German.
            library.Resources.Single()[German]["Hello"].Value = "Hallo";
            library.Settings = new AssemblySettings { Title = "Deutsch {BuildCulture}", AssemblyVersionString = "2.3.4.5" };
            project.Save();

            // Built from the reopened project: the settings were kept beside the translations.
            new Project(project.ProjectLocation).Build(true);

            // The satellite is expected at BuildDirectory/de-DE/BuildLib.resources.dll, the
            // culture-folder layout that satellite lookup probes.
            using (AssemblyDefinition satellite = AssemblyDefinition.ReadAssembly(Path.Combine(project.BuildDirectory, "de-DE", "BuildLib.resources.dll")))
            {
                Assert.Equal("BuildLib.resources", satellite.Name.Name);
                Assert.Equal("de-DE", satellite.Name.Culture);
                Assert.Equal(new Version(2, 3, 4, 5), satellite.Name.Version);
                Assert.Equal("Deutsch de-DE", Attribute<AssemblyTitleAttribute>(satellite));
                // Only the end of the description is fixed, so any text before it may vary.
                Assert.EndsWith("using free version.", Attribute<AssemblyDescriptionAttribute>(satellite));
            }

            // The copy beside the library is found by .NET's own satellite lookup.
            ResourceManager manager = new ResourceManager("BuildLib.Strings", Assembly.LoadFrom(libraryPath));
            // The culture is passed explicitly, so the result doesn't depend on the test thread's
            // UI culture.
            Assert.Equal("Hallo", manager.GetString("Hello", German));
            Assert.Equal("Bye", manager.GetString("Bye", German));
        }

        /// <summary>
        /// Each row gives the merge, clear and type settings, the import culture and the expected
        /// target. With MergeUsingCurrentAsPrimary the target keeps Hello=Servus, gains Bye=Tschüss
        /// and fr-FR, and keeps Extra and it-IT. Replace drops Extra. Importing only fr-FR leaves
        /// de-DE untouched. OnlyExistingInProject skips fr-FR, which the target lacks.
        /// ClearType.All removes it-IT and Extra. OnlyNotExistigInImportingFile removes it-IT,
        /// which is absent from the file, but keeps Extra.
        /// </summary>
        [Theory]
        [InlineData(LocalizationsMergeType.MergeUsingCurrentAsPrimary, ImportLocalizationClearType.None, ImportLocatizationType.All, "", "de-DE:Bye=Tschüss,Extra=Zusatz,Hello=Servus|fr-FR:Hello=Bonjour|it-IT:Hello=Ciao")]
        [InlineData(LocalizationsMergeType.Replace, ImportLocalizationClearType.None, ImportLocatizationType.All, "", "de-DE:Bye=Tschüss,Hello=Hallo|fr-FR:Hello=Bonjour|it-IT:Hello=Ciao")]
        [InlineData(LocalizationsMergeType.MergeUsingImportAsPrimary, ImportLocalizationClearType.None, ImportLocatizationType.All, "fr-FR", "de-DE:Extra=Zusatz,Hello=Servus|fr-FR:Hello=Bonjour|it-IT:Hello=Ciao")]
        [InlineData(LocalizationsMergeType.MergeUsingImportAsPrimary, ImportLocalizationClearType.None, ImportLocatizationType.OnlyExistingInProject, "", "de-DE:Bye=Tschüss,Extra=Zusatz,Hello=Hallo|it-IT:Hello=Ciao")]
        [InlineData(LocalizationsMergeType.MergeUsingImportAsPrimary, ImportLocalizationClearType.All, ImportLocatizationType.All, "", "de-DE:Bye=Tschüss,Hello=Hallo|fr-FR:Hello=Bonjour")]
        [InlineData(LocalizationsMergeType.MergeUsingImportAsPrimary, ImportLocalizationClearType.OnlyNotExistigInImportingFile, ImportLocatizationType.All, "", "de-DE:Bye=Tschüss,Extra=Zusatz,Hello=Hallo|fr-FR:Hello=Bonjour")]
        public void ExportedXml_ImportsIntoAnotherProject_AsSettingsSay(LocalizationsMergeType merge, ImportLocalizationClearType clear, ImportLocatizationType type, string culture, string expected)
        {
            string directory = TestLibrary.TempDirectory();
            // Extra is translated only in the target, so the expected strings show which side wins
            // a merge and what clearing removes.
            string libraryPath = TestLibrary.Create(directory, "XmlLib", ("XmlLib.Strings", new Dictionary<string, string> { { "Hello", "Hello" }, { "Bye", "Bye" }, { "Extra", "Extra" } }));
            Project source = new Project(Path.Combine(directory, "source", "S.lsaproj"), true);
            LibraryResource sourceResource = source.AddLibrary(libraryPath).Resources.Single();
            sourceResource.AddLocalization(German)["Hello"].Value = "Hallo";
            sourceResource[German]["Bye"].Value = "Tschüss";
            sourceResource.AddLocalization(French)["Hello"].Value = "Bonjour";
            string xml = Path.Combine(directory, "export.xml");
            // The exported file carries German Hello and Bye and French Hello.
            source.ExportSourceToXML(xml);

            Project target = new Project(Path.Combine(directory, "target", "T.lsaproj"), true);
            // The target adds the same library file, so its resource matches the exported one by
            // name.
            LibraryResource targetResource = target.AddLibrary(libraryPath).Resources.Single();
            targetResource.AddLocalization(German)["Hello"].Value = "Servus";
            targetResource[German]["Extra"].Value = "Zusatz";
            targetResource.AddLocalization(new CultureInfo("it-IT"))["Hello"].Value = "Ciao";

            // An empty culture string gives the invariant culture; those rows import every culture
            // from the file, as their expected results show.
            target.ImportSourceFromXML(xml, new ImportProjectFromXMLSettings
            {
                LocalizationsMergeType = merge,
                ImportLocalizationClearType = clear,
                ImportLocalizationType = type,
                ImportCulture = new CultureInfo(culture)
            });

            // Cultures sorted by name are joined by |. Each is written as name: followed by
            // key=value pairs sorted by key and joined by commas, e.g. fr-FR:Hello=Bonjour. Keys
            // without a translation don't appear, so French lists only Hello.
            string result = string.Join("|", targetResource.Localizations.OrderBy(x => x.Culture.Name)
                .Select(data => data.Culture.Name + ":" + string.Join(",", data.OrderBy(x => x.Key).Select(x => x.Key + "=" + x.Value))));
            Assert.Equal(expected, result);
        }

        // The program itself, as a user starts it (Program.Main deletes TBS.dll & co. beside it: run a copy).
        private static int RunProgram(string workingDirectory, string arguments)
        {
            // A separate program subfolder keeps the start-up deletions away from the test's
            // output, while relative paths in the arguments still resolve against
            // workingDirectory.
            string programDirectory = Path.Combine(workingDirectory, "program");
            Directory.CreateDirectory(programDirectory);
            foreach (string file in new[] { "LSACreator.exe", "LSACreator.exe.config" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(programDirectory, file));
            }
            string program = Path.Combine(programDirectory, "LSACreator.exe");
            // Under the Mono runtime the executable is started through the mono launcher, with its
            // quoted path as the first argument; otherwise it is started directly.
            bool mono = Type.GetType("Mono.Runtime") != null;
            // With UseShellExecute false, WorkingDirectory becomes the child process's current
            // directory.
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : program, (mono ? "\"" + program + "\" " : "") + arguments)
            {
                WorkingDirectory = workingDirectory,
                UseShellExecute = false
            };
            using (Process process = Process.Start(start))
            {
                // Waits at most 60 seconds; ExitCode is read only after WaitForExit has returned
                // true.
                Assert.True(process.WaitForExit(60000), "the program did not exit");
                return process.ExitCode;
            }
        }

        [Fact]
        public void CommandLine_CreatesImportsSavesBuildsAndExports()
        {
            string directory = TestLibrary.TempDirectory();
            TestLibrary.Create(directory, "CmdLib", ("CmdLib.Strings", new Dictionary<string, string> { { "Hello", "Hello" }, { "Bye", "Bye" } }));
            File.WriteAllText(Path.Combine(directory, "in.xml"), "<Project><Libraries><Library Name=\"CmdLib\"><LibraryResource Name=\"CmdLib.Strings.resources\">"
                + "<ResourceData Culture=\"de-DE\"><Data Key=\"Hello\"><Value>Hallo</Value></Data></ResourceData></LibraryResource></Library></Libraries></Project>");

            // Relative file names in the switches are resolved in the test directory; exit code 0
            // is expected when every step succeeds.
            Assert.Equal(0, RunProgram(directory, "P.lsaproj -create -library=CmdLib.dll -xmlsource=in.xml -save -build -exportxml=out.xml -close"));

            // The project is reopened from disk, so the imported text must have been saved.
            Library library = new Project(Path.Combine(directory, "P.lsaproj")).Libraries.Single();
            Assert.Equal("Hallo", library.Resources.Single()[German]["Hello"].Value);
            // Building puts satellites under a bin folder beside the project, one subfolder per
            // culture.
            Assert.True(File.Exists(Path.Combine(directory, "bin", "de-DE", "CmdLib.resources.dll")));
            Assert.Contains("<Value>Hallo</Value>", File.ReadAllText(Path.Combine(directory, "out.xml")));
        }

        [Fact]
        public void CommandLine_FailedStep_ExitsWith1()
        {
            string directory = TestLibrary.TempDirectory();

            // The folder named by -librariesdir doesn't exist, so that step fails and the program
            // exits with 1.
            Assert.Equal(1, RunProgram(directory, "P.lsaproj -create -librariesdir=missing -save -close"));
            // The project file exists but is empty: the -save after the failing step wrote nothing
            // into it.
            Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(directory, "P.lsaproj")));
        }
    }
}
