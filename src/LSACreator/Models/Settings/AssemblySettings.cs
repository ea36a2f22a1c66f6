/*
 * Holds the version-info text and version numbers written into a generated satellite assembly,
 * plus signing options. Text fields may hold brace macros, which ResolveMacros replaces using the
 * application assembly's own attributes, the build culture and the current date. The result is a
 * separate settings object with fixed version numbers. Unset text fields take a default on first
 * read, and the settings are stored as JSON.
 */
using System;
using System.Globalization;
using System.IO;
using LSACreator.Models;
using Mono.Cecil;
using Newtonsoft.Json;

namespace LSACreator.Models.Settings
{
    // Assembly settings
    public class AssemblySettings : ICloneable
    {
        private string _title;
        private string _description;
        private string _company;
        private string _product;
        private string _copyright;
        private string _trademark;
        private string _assemblyVersionString;
        private string _fileVersionString;

        public string SignKeyFile { get; set; }
        public bool DelaySign { get; set; }
        /// <summary>
        /// Each ??= getter stores its default on the first read. From then on the default is kept
        /// and saved like a user value, and only setting null brings it back.
        /// </summary>
        public string Title { get => _title ??= "{Title} [{BuildCulture}]"; set => _title = value; }
        public string Description { get => _description ??= ApplicationInfo.IsFreewareVersion ? "Assembly generated on {BuildDate} by {LSACreator} using free version." : "Assembly generated on {BuildDate} by {LSACreator}."; set => _description = value; }
        public string Company { get => _company ??= ApplicationInfo.IsFreewareVersion ? string.Empty : ApplicationInfo.License.RegisteredTo; set => _company = value; }
        public string Product { get => _product ??= "{Product} [{BuildCulture}]"; set => _product = value; }
        /// <summary>
        /// The year and registration name are taken at the first read, not when the assembly is
        /// built.
        /// </summary>
        public string Copyright { get => _copyright ?? (_copyright = ApplicationInfo.IsFreewareVersion ? $"This assembly has no copyright." : $"Copyright © {ApplicationInfo.License.RegisteredTo} {DateTime.Now.Year}. All rights reserved."); set => _copyright = value; }
        public string Trademark { get => _trademark ??= string.Empty; set => _trademark = value; }

        public string AssemblyVersionString { get => _assemblyVersionString ??= "1.0.*"; set => _assemblyVersionString = value; }
        public string FileVersionString { get => _fileVersionString ??= "1.0.*"; set => _fileVersionString = value; }
        /// <summary>
        /// The parts and versions are recomputed from the string on every read. A '*' in the third
        /// or fourth part therefore gives a different number each time.
        /// </summary>
        public string[] AssemblyVersionParts => GetVersionParts(AssemblyVersionString);
        public string[] FileVersionParts => GetVersionParts(FileVersionString);
        public Version AssemblyVersion => StringToVersion(AssemblyVersionString);
        public Version FileVersion => StringToVersion(FileVersionString);

        // Resolve all macros to actual strings preserving original properties intact
        public AssemblySettings ResolveMacros(AssemblyDefinition assembly, CultureInfo culture)
        {
            var appAssemblyInfo = new AssemblyDefinitionInfo(assembly);
            // The result is a new object, so the macros stay in this one. Reading the getters here
            // still stores their defaults on this instance. The version strings are turned into
            // plain numbers, so the copy no longer contains any '*'.
            return new AssemblySettings
            {
                SignKeyFile = SignKeyFile,
                DelaySign = DelaySign,
                Title = Resolve(Title, appAssemblyInfo, culture),
                Description = Resolve(Description, appAssemblyInfo, culture),
                Company = Resolve(Company, appAssemblyInfo, culture),
                Product = Resolve(Product, appAssemblyInfo, culture),
                Copyright = Resolve(Copyright, appAssemblyInfo, culture),
                Trademark = Resolve(Trademark, appAssemblyInfo, culture),
                AssemblyVersionString = AssemblyVersion.ToString(),
                FileVersionString = FileVersion.ToString()
            };
        }

        // Resolve macros in string
        private string Resolve(string value, AssemblyDefinitionInfo ai, CultureInfo culture)
        {
            // Every attribute read is guarded, so one that throws becomes an empty string, or 1.0
            // for the version, and does not stop the build. All of them are read again on each
            // call.
            string appTitle = GetErrorSafeValue(() => ai.Title, string.Empty);
            string appDescription = GetErrorSafeValue(() => ai.Description, string.Empty);
            string appCompany = GetErrorSafeValue(() => ai.Company, string.Empty);
            string appProduct = GetErrorSafeValue(() => ai.Product, string.Empty);
            string appCopyright = GetErrorSafeValue(() => ai.Copyright, string.Empty);
            string appTrademark = GetErrorSafeValue(() => ai.Trademark, string.Empty);
            Version appVersion = GetErrorSafeValue(() => ai.Version, new Version(1, 0));

            // The replacements run in sequence. Text brought in by an earlier macro, such as a
            // title that contains "{BuildDate}", is itself replaced by a later step.
            return value
                .Replace("{Title}", appTitle)
                .Replace("{Description}", appDescription)
                .Replace("{Company}", appCompany)
                .Replace("{Product}", appProduct)
                .Replace("{Copyright}", appCopyright)
                .Replace("{Trademark}", appTrademark)
                .Replace("{Version}", appVersion.ToString())
                .Replace("{BuildDate}", DateTime.Now.ToString("yyyy-MM-dd"))
                .Replace("{BuildCulture}", culture != null ? culture.Name : "CULTURE-CODE")
                .Replace("{LSACreator}", ApplicationInfo.ProductFullName);
        }

        // Parse and verify version string parts
        private string[] GetVersionParts(string value)
        {
            // Always returns exactly four parts. Missing parts stay '*', and any parts after the
            // fourth are ignored.
            string[] parts = new[] { "*", "*", "*", "*" };
            if (value != null)
            {
                string[] actualParts = value.Split('.');
                for (var i = 0; i < parts.Length && i < actualParts.Length; i++)
                {
                    actualParts[i] = actualParts[i].Trim();
                    // Asterisks should be the remainer of the string
                    if (actualParts[i] == "*")
                        break;
                    // A part that fails to parse becomes 1 in the first position and 0 elsewhere,
                    // because TryParse sets its output to 0. For example, "abc.x" gives 1,0,*,*.
                    if (!int.TryParse(actualParts[i], out int result) && i == 0)
                        result = 1;
                    parts[i] = result.ToString();
                }
            }
            return parts;
        }

        // Get version parts and resolved asterisk parts
        private Version StringToVersion(string value)
        {
            string[] parts = GetVersionParts(value);
            try
            {
                // Example: "2.5" gives 2,5,*,*. The build part becomes a whole day count up to
                // today, and the revision part becomes the seconds since midnight divided by two,
                // which is at most 43199.
                if (parts[0] == "*")
                    parts[0] = "1";
                if (parts[1] == "*")
                    parts[1] = "0";
                // Wild chosen start date, but this was once chosen by Microsoft, so...
                if (parts[2] == "*")
                    parts[2] = ((int)(DateTime.Now - new DateTime(2000, 1, 1)).TotalDays).ToString();
                if (parts[3] == "*")
                    parts[3] = ((int)(DateTime.Now.TimeOfDay.TotalSeconds / 2)).ToString();
                // Version rejects negative parts, so "-3.1" throws here and falls back to 1.0.
                return new Version(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]));
            }
            catch
            {
            }
            // Fallback to something simple 
            return new Version(1, 0);
        }

        // Error safe way to get property or other value
        private T GetErrorSafeValue<T>(Func<T> getter, T defaultValue = default)
        {
            try
            {
                return getter();
            }
            catch
            {
                return defaultValue;
            }
        }

        // Clone settings to support memento
        public object Clone() => MemberwiseClone();

        // Settings are kept as JSON beside the library's translations
        public static AssemblySettings FromFile(string path) => JsonConvert.DeserializeObject<AssemblySettings>(File.ReadAllText(path));

        /// <summary>
        /// Serialising reads every public getter, so fields that were never set are written out
        /// with their defaults.
        /// </summary>
        public void ToFile(string path) => File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented));
    }
}
