/*
 * Checks the project model and the translation cache. A saved project keeps its library path
 * relative to the project file and resolves it again after the folder moves, and TranslateCache
 * keeps the first value stored per phrase.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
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
            // The only resource's German value for Hello, saved so that the moved project can be
            // checked for it.
            project.Libraries.Single().Resources.Single()[German]["Hello"].Value = germanHello;
            project.Save();
            return project.ProjectLocation;
        }

        [Fact]
        public void TranslateCache_KeepsFirstValueOfPhrase()
        {
            TranslateCache cache = new TranslateCache();
            cache["a"] = "first";
            // Traced: a stays first; a null stored for failed reads back as an empty string and
            // later does not replace it; a key never stored gives null; Clear empties the cache.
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
        public void SavedProject_StoresLibraryRelative_AndFindsItWhenMoved()
        {
            string root = TestLibrary.TempDirectory();
            string projectFile = CreateSavedProject(root, "Hallo");

            // From P.lsaproj in proj, the path .., libs, Lib.dll joined by the platform's
            // separator is stored, not the absolute path.
            Assert.Equal(Path.Combine("..", "libs", "Lib.dll"), (string)XDocument.Load(projectFile).Root.Element("Libraries").Element("Library").Element("FileLocation"));

            string moved = root + "-moved";
            Directory.Move(root, moved);
            Project project = new Project(Path.Combine(moved, "proj", "P.lsaproj"));
            Library library = project.Libraries.Single();
            Assert.Equal(Path.Combine(moved, "libs", "Lib.dll"), library.FileLocation);
            Assert.Equal("Hallo", library.Resources.Single()[German]["Hello"].Value);
        }
    }
}
