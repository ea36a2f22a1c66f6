/*
 * Provides one settings object for the whole program. It is created lazily from Settings.json on
 * the first read of Instance and written back only when Save is called. Save serialises that same
 * instance, so whatever has been changed on its section objects since loading is what gets stored.
 */
using System;
using System.IO;
using LSACreator.Models.Settings;
using Newtonsoft.Json;

namespace LSACreator
{
    // The program's settings, kept as JSON in the program's data folder and read at first use
    public class ApplicationSettings
    {
        /// <summary>
        /// The default Lazy&lt;T&gt; mode is thread-safe, so Load runs once even if Instance is
        /// first read from several threads at the same time.
        /// </summary>
        private static readonly Lazy<ApplicationSettings> s_instance = new Lazy<ApplicationSettings>(Load);

        public static ApplicationSettings Instance => s_instance.Value;

        private static string FilePath => Path.Combine(ApplicationInfo.ProgramDataPath, "Settings.json");

        /// <summary>
        /// Each section starts with defaults, so a file that lacks a section still gives usable
        /// settings.
        /// </summary>
        public ListViewSettings ListView { get; private set; } = new ListViewSettings();
        public EditorOtherSettings EditorOther { get; private set; } = new EditorOtherSettings();
        public ChartsSettings ChartsSettings { get; private set; } = new ChartsSettings();
        public GoogleTranslatorSettings GoogleTranslator { get; private set; } = new GoogleTranslatorSettings();
        public DictionaryTranslatorSettings DictionaryTranslator { get; private set; } = new DictionaryTranslatorSettings();

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Instance, Formatting.Indented));
        }

        private static ApplicationSettings Load()
        {
            if (File.Exists(FilePath))
            {
                try
                {
                    // A file holding JSON null deserialises to null, which is replaced with
                    // defaults here.
                    return JsonConvert.DeserializeObject<ApplicationSettings>(File.ReadAllText(FilePath)) ?? new ApplicationSettings();
                }
                catch
                {
                }
            }
            // Any read or parse failure silently falls back to defaults; the broken file stays
            // until the next Save overwrites it.
            return new ApplicationSettings();
        }
    }
}
