/*
 * Process-wide list of registered plugins in registration order; duplicates are not checked and
 * nothing here removes an entry.
 */
using System.Collections.Generic;

namespace LSACreator.Plugins
{
    public static class PluginManager
    {
        private static readonly List<Plugin> s_plugins = new List<Plugin>();

        public static IEnumerable<Plugin> Plugins => s_plugins;

        public static void Register(Plugin plugin)
        {
            s_plugins.Add(plugin);
        }
    }
}
