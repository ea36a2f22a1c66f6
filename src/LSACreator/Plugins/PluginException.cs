/*
 * Wraps a plugin's failure, keeping the plugin and the inner exception's message; inner must not
 * be null.
 */
using System;

namespace LSACreator.Plugins
{
    public class PluginException : Exception
    {
        public Plugin Plugin { get; private set; }

        public PluginException(Plugin plugin, Exception inner)
            : base(inner.Message, inner)
        {
            Plugin = plugin;
        }
    }
}
