using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LSACreator.Plugins;

namespace LSACreator.Plugins
{
    internal class ApplicationPluginInfo : IApplicationPluginInfo
    {
        /// <summary>
        /// Example: InternalName "Foo" gives ProgramDataPath\Plugins\Foo and
        /// ProgramRegistryKey\Plugins\Foo.
        /// </summary>
        public string FileDataDirectory { get; private set; }
        public string RegistryKey { get; private set; }

        /// <summary>
        /// Both locations derive from InternalName, so plugins sharing that name share the same
        /// folder and key.
        /// </summary>
        public ApplicationPluginInfo(Plugin plugin)
        {
            // Folder for storing plugin specific files
            FileDataDirectory = Path.Combine(ApplicationInfo.ProgramDataPath, "Plugins", plugin.InternalName);
            // Program registry key for storing plugin specific settings
            RegistryKey = ApplicationInfo.ProgramRegistryKey + "\\Plugins\\" + plugin.InternalName;
        }

        // Cultures (languages) supported by LSA
        public IEnumerable<CultureInfo> GetApplicationSupportCultures() => CultureHelper.Cultures;

        // Return display name for specified culture (language) based on the culture code
        public string GetCultureDisplayName(CultureInfo culture) => CultureHelper.GetDisplayName(culture);
    }
}
