/*
 * Tests the model layer without any window. DictionaryManager writes and reads dictionary files,
 * and DictionaryTranslator picks a dictionary by language pair. Project.AddLibrary reads a library
 * assembly's neutral resources and keeps only their string entries. Column filters and
 * ListViewSettings decide which key and value rows pass. Each test builds its own data in memory
 * or in a temporary directory.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources.Extensions;
using LSACreator.Data;
using LSACreator.Models.Settings;
using LSACreator.Translators;
using Mono.Cecil;
using Xunit;

namespace LSACreator.Tests
{
    public class ModelTests
    {
        private static readonly CultureInfo German = new CultureInfo("de-DE");
        private static readonly CultureInfo French = new CultureInfo("fr-FR");

        /// <summary>
        /// Ordinal ordering by key lets two collections compare equal whatever order they enumerate
        /// in.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> Sorted(IEnumerable<KeyValuePair<string, string>> pairs)
        {
            return pairs.OrderBy(x => x.Key, System.StringComparer.Ordinal);
        }

        [Fact]
        public void DictionaryFile_RoundTripsEscapedPhrases_AndTranslatorReadsIt()
        {
            // The phrases hold a tab, mixed line endings, a trailing backslash and a non-ASCII
            // letter, all of which the text file has to carry intact.
            Dictionary<string, string> dictionary = new Dictionary<string, string>
            {
                { "Name:\tValue", "Name:\tWert" },
                { "First line\r\nSecond\nThird\r", "Erste Zeile\r\nZweite\nDritte\r" },
                { @"C:\temp\new\", @"C:\temp\neu\t" },
                { "Open", "Öffnen" },
            };
            string path = Path.Combine(TestLibrary.TempDirectory(), "dictionary.txt");

            DictionaryManager.WriteDictionaryToFile(path, dictionary, null);

            // One line per entry shows that line breaks inside phrases are escaped instead of
            // written raw.
            Assert.Equal(dictionary.Count, File.ReadAllLines(path).Length);
            Assert.Equal(dictionary, DictionaryManager.ReadDictionaryFromFile(path, null));

            // The first dictionary's file does not exist and must not break lookups; the second
            // has an invariant source language.
            DictionaryTranslator translator = new DictionaryTranslator(new[]
            {
                new DictionaryInfo { SourceLanguage = French, TargetLanguage = German, DictionaryFilePath = Path.Combine(Path.GetDirectoryName(path), "missing.txt") },
                new DictionaryInfo { SourceLanguage = CultureInfo.InvariantCulture, TargetLanguage = German, DictionaryFilePath = path },
            });
            // An invariant-source dictionary serves en-US here and pl-PL below, so only the target
            // language has to match.
            Assert.Equal("Erste Zeile\r\nZweite\nDritte\r", translator.Translate("First line\r\nSecond\nThird\r", new CultureInfo("en-US"), German));
            Assert.Equal(@"C:\temp\neu\t", translator.Translate(@"C:\temp\new\", new CultureInfo("pl-PL"), German));
            // No dictionary targets French, and an unknown phrase has no entry, so both give null.
            Assert.Null(translator.Translate("Open", new CultureInfo("en-US"), French));
            Assert.Null(translator.Translate("Close", new CultureInfo("en-US"), German));
        }

        [Fact]
        public void LibraryNeutralStrings_AreRead_SkippingWhatIsNotAString()
        {
            string directory = TestLibrary.TempDirectory();
            string path = TestLibrary.Create(directory, "Lib", ("Lib.Strings", new Dictionary<string, string> { { "Hello", "Hello" }, { ">>Special", "x" } }));
            using (MemoryStream stream = new MemoryStream())
            {
                // The form resource mixes strings with an int and a value of an unresolvable type,
                // and only the two strings should be read.
                using (PreserializedResourceWriter writer = new PreserializedResourceWriter(stream))
                {
                    writer.AddResource("Title", "Main window");
                    writer.AddResource("Count", 5);
                    writer.AddResource("Unreadable", "1, 2", "No.Such.Type, NoSuchAssembly");
                    writer.AddResource("Zulu", "Last");
                    writer.Generate();
                }
                // Reading from an in-memory copy leaves the file free for Write to overwrite at
                // the same path.
                AssemblyDefinition assembly = AssemblyDefinition.ReadAssembly(new MemoryStream(File.ReadAllBytes(path)));
                assembly.MainModule.Resources.Add(new EmbeddedResource("Lib.Form.resources", Mono.Cecil.ManifestResourceAttributes.Public, stream.ToArray()));
                assembly.Write(path);
            }

            Library library = new Project(Path.Combine(directory, "P.lsaproj"), true).AddLibrary(path);

            ResourceData strings = library.Resources.Single(x => x.Name == "Lib.Strings.resources").Neutral;
            ResourceData form = library.Resources.Single(x => x.Name == "Lib.Form.resources").Neutral;
            Assert.Equal(Sorted(new Dictionary<string, string> { { "Hello", "Hello" } }), Sorted(strings));
            // Skipped non-string entries do not mark the resource as corrupted.
            Assert.False(form.Corrupted);
            Assert.Equal(Sorted(new Dictionary<string, string> { { "Title", "Main window" }, { "Zulu", "Last" } }), Sorted(form));
            Assert.True(form.IsReadOnly);
            Assert.Equal(new object[] { 0, false }, new object[] { form.FlagCount, form["Title"].HasMetadata });
            // 3 = 1 phrase from Lib.Strings plus 2 from Lib.Form.
            Assert.Equal(3, library.PhraseCount);
        }

        /// <summary>
        /// A null value fails StartsWith, EndsWith and Contains, and passes their Not forms.
        /// IgnoreCase decides whether "BTN" matches "btnOk". An empty Contains value matches
        /// anything.
        /// </summary>
        [Theory]
        [InlineData(ListColumnFilterType.StartsWith, "btn", false, "btnOk", true)]
        [InlineData(ListColumnFilterType.StartsWith, "BTN", false, "btnOk", false)]
        [InlineData(ListColumnFilterType.StartsWith, "BTN", true, "btnOk", true)]
        [InlineData(ListColumnFilterType.StartsWith, "btn", false, null, false)]
        [InlineData(ListColumnFilterType.NotStartsWith, "btn", false, "btnOk", false)]
        [InlineData(ListColumnFilterType.NotStartsWith, "btn", false, null, true)]
        [InlineData(ListColumnFilterType.EndsWith, "TEXT", true, "label.Text", true)]
        [InlineData(ListColumnFilterType.EndsWith, "Text", false, null, false)]
        [InlineData(ListColumnFilterType.NotEndsWith, "text", false, "label.Text", true)]
        [InlineData(ListColumnFilterType.NotEndsWith, "Text", false, null, true)]
        [InlineData(ListColumnFilterType.Contains, "OK", true, "btnOk.Text", true)]
        [InlineData(ListColumnFilterType.Contains, "OK", false, "btnOk.Text", false)]
        [InlineData(ListColumnFilterType.Contains, "Ok", false, null, false)]
        [InlineData(ListColumnFilterType.NotContains, "OK", true, "btnOk.Text", false)]
        [InlineData(ListColumnFilterType.NotContains, "Ok", false, null, true)]
        [InlineData(ListColumnFilterType.Contains, "", false, "anything", true)]
        public void ColumnFilter_MatchesByTypeAndCase(ListColumnFilterType type, string filterValue, bool ignoreCase, string value, bool expected)
        {
            ColumnSettings column = new ColumnSettings();
            column.Filters.Add(new ListColumnFilter { FilterType = type, FilterValue = filterValue, IgnoreCase = ignoreCase });

            Assert.Equal(expected, column.ApplayFilters(value));
        }

        [Fact]
        public void ListViewSettings_FilterKeysAndValues_OnlyWhenFiltersOn()
        {
            ListViewSettings settings = new ListViewSettings();
            settings.KeyColumn.Filters.Add(new ListColumnFilter { FilterType = ListColumnFilterType.StartsWith, FilterValue = "btn" });
            settings.NeutralColumn.Filters.Add(new ListColumnFilter { FilterType = ListColumnFilterType.NotContains, FilterValue = "Cancel" });
            settings.CultureColumns[German].Filters.Add(new ListColumnFilter { FilterType = ListColumnFilterType.EndsWith, FilterValue = "!" });
            Dictionary<string, string> list = new Dictionary<string, string>
            {
                { "btnOk", "OK!" },
                { "btnCancel", "Cancel" },
                { "lblName", "Name!" },
            };

            // With FiltersOn false the same instance comes back unfiltered.
            Assert.Same(list, settings.ApplyFilters(list, German));
            settings.FiltersOn = true;

            // Without a culture the key and neutral filters apply: btnCancel fails NotContains
            // "Cancel" and lblName fails StartsWith "btn". With German its "!" filter replaces the
            // neutral one, still leaving btnOk. French has no culture filter, so only the key
            // filter applies and btnCancel passes.
            Assert.Equal(new[] { "btnOk" }, settings.ApplyFilters(list, null).Select(x => x.Key));
            Assert.Equal(new[] { "btnOk" }, settings.ApplyFilters(list, German).Select(x => x.Key));
            Assert.Equal(new[] { "btnOk", "btnCancel" }, settings.ApplyFilters(list, French).Select(x => x.Key));
            settings.KeyColumn.Filters.Clear();
            // With no filter left for French, the same instance is returned even though FiltersOn
            // is true.
            Assert.Same(list, settings.ApplyFilters(list, French));
        }
    }
}
