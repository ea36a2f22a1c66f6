using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using TBS;
using TBS.Data.History;
using TBS.Diagnostics;
using TBS.User;
using Xunit;

namespace LSACreator.Tests
{
    public class FrameworkTests
    {
        private static readonly CultureInfo German = new CultureInfo("de-DE");

        // A saved project at <root>/proj/P.lsaproj with the library <root>/libs/Lib.dll
        private static string CreateSavedProject(string root, string germanHello)
        {
            string library = TestLibrary.Create(Path.Combine(root, "libs"), "Lib", ("Lib.Strings", new Dictionary<string, string> { { "Hello", "Hello" }, { "Bye", "Bye" } }));
            Project project = new Project(Path.Combine(root, "proj", "P.lsaproj"), true);
            project.AddLibrary(library).AddLocalization(German);
            project.Libraries.Single().Resources.Single()[German]["Hello"].Value = germanHello;
            project.Save();
            return project.ProjectLocation;
        }

        [Fact]
        public void TranslateCache_KeepsFirstValueOfPhrase()
        {
            TranslateCache cache = new TranslateCache();
            cache["a"] = "first";
            cache["a"] = "second";
            cache["failed"] = null;
            cache["failed"] = "later";

            Assert.Equal("first", cache["a"]);
            Assert.Equal(string.Empty, cache["failed"]);
            Assert.Null(cache["unknown"]);
            cache.Clear();
            Assert.Null(cache["a"]);
        }

        [Fact]
        public void ResourceDataEdit_OfSavedLanguage_UndoesAndRedoes()
        {
            Project project = new Project(CreateSavedProject(TestLibrary.TempDirectory(), "Hallo"));
            UndoRedoManager manager = project.UndoRedoManager;
            ResourceData.Record record = project.Libraries.Single().Resources.Single()[German]["Hello"];
            Assert.Equal("Hallo", record.Value);
            Assert.False(manager.CanUndo);

            record.Value = "Servus";
            record.Comment = "greeting";
            record.Flag = TranslationFlag.ToReview;
            Assert.True(manager.Undo());
            Assert.True(manager.Undo());
            Assert.True(manager.Undo());
            Assert.Equal(("Hallo", (string)null, TranslationFlag.None), (record.Value, record.Comment, record.Flag));
            Assert.False(manager.CanUndo);
            Assert.True(manager.CanRedo);

            Assert.True(manager.Redo());
            Assert.True(manager.Redo());
            Assert.True(manager.Redo());
            Assert.Equal(("Servus", "greeting", TranslationFlag.ToReview), (record.Value, record.Comment, record.Flag));
            Assert.False(manager.CanRedo);

            using (new UndoRedoManagerSuspender())
            {
                record.Value = "Moin";
            }
            Assert.True(manager.Undo());
            Assert.Equal(("Moin", TranslationFlag.None), (record.Value, record.Flag));
        }

        [Fact]
        public void ResourceDataEdit_OfNewLanguage_Undoes()
        {
            Project project = new Project(CreateSavedProject(TestLibrary.TempDirectory(), "Hallo"));
            ResourceData french = project.Libraries.Single().Resources.Single().AddLocalization(new CultureInfo("fr-FR"));

            french["Hello"].Value = "Bonjour";
            french["Hello"].Flag = TranslationFlag.Final;

            Assert.True(project.UndoRedoManager.Undo());
            Assert.True(project.UndoRedoManager.Undo());
            Assert.Null(french["Hello"].Value);
            Assert.False(french["Hello"].HasFlag);
        }

        [Fact]
        public void SavedProject_StoresLibraryRelative_AndFindsItWhenMoved()
        {
            string root = TestLibrary.TempDirectory();
            string projectFile = CreateSavedProject(root, "Hallo");

            Assert.Equal(Path.Combine("..", "libs", "Lib.dll"), (string)XDocument.Load(projectFile).Root.Element("Libraries").Element("Library").Element("FileLocation"));

            string moved = root + "-moved";
            Directory.Move(root, moved);
            Project project = new Project(Path.Combine(moved, "proj", "P.lsaproj"));
            Library library = project.Libraries.Single();
            Assert.Equal(Path.Combine(moved, "libs", "Lib.dll"), library.FileLocation);
            Assert.Equal("Hallo", library.Resources.Single()[German]["Hello"].Value);
        }

        [Fact]
        public void CommandLine_LoadsLibrariesThatAnEarlierStepFinds()
        {
            string root = TestLibrary.TempDirectory();
            string libraries = Path.Combine(root, "libs");
            TestLibrary.Create(libraries, "First", ("First.Strings", new Dictionary<string, string> { { "A", "a" } }));
            TestLibrary.Create(libraries, "Second", ("Second.Strings", new Dictionary<string, string> { { "B", "b" } }));
            string projectFile = Path.Combine(root, "proj", "P.lsaproj");
            string[] args = { projectFile, "-create", "-librariesdir=" + libraries, "-save" };
            CommandLineArgumentCollection arguments = new CommandLineArgumentCollection(args, true);
            arguments.Add(Program.CMD_ProjectFile, args[0]);

            Project project = (Project)typeof(Program).GetMethod("ProcessProjectUsingCmd", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { arguments, false });

            Assert.Equal(new[] { "First", "Second" }, project.Libraries.Select(x => x.Name).OrderBy(x => x));
            Assert.Equal(2, new Project(projectFile).Libraries.Count());
        }

        [Fact]
        public void AddLibrary_LogsRefusedLibrariesToListener()
        {
            string root = TestLibrary.TempDirectory();
            Project project = new Project(Path.Combine(root, "P.lsaproj"), true);
            string first = TestLibrary.Create(Path.Combine(root, "a"), "Lib");
            string sameName = TestLibrary.Create(Path.Combine(root, "b"), "Lib");
            string broken = Path.Combine(root, "Broken.dll");
            File.WriteAllText(broken, "not an assembly");

            TypedLogListener<UserException> listener;
            using (listener = new TypedLogListener<UserException>())
            {
                Assert.NotNull(project.AddLibrary(first));
                Assert.Null(project.AddLibrary(sameName));
                Assert.Null(project.AddLibrary(broken));
            }
            project.AddLibrary(sameName);

            Assert.Single(project.Libraries);
            Assert.Equal(2, listener.Logs.Count);
            Assert.Contains("Lib", listener.Logs[0].Message);
            Assert.Contains("Broken.dll", listener.Logs[1].Message);
            Assert.NotNull(listener.Logs[1].InnerException);
        }
    }
}
