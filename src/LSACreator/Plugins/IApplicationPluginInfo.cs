/*
 * Host facts a plugin reads: a data directory, a registry key, the supported cultures and their
 * display names.
 */
using System.Collections.Generic;
using System.Globalization;

namespace LSACreator.Plugins
{
    public interface IApplicationPluginInfo
    {
        string FileDataDirectory { get; }

        string RegistryKey { get; }

        IEnumerable<CultureInfo> GetApplicationSupportCultures();

        string GetCultureDisplayName(CultureInfo culture);
    }
}
