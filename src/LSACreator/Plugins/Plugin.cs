/*
 * Base for plugins: subclasses name themselves and list their translator creators, and can add a
 * settings dialog by overriding SupportSettings and ShowSettingsDialog.
 */
using System.Collections.Generic;
using LSACreator.Plugins.Internal;

namespace LSACreator.Plugins
{
    public abstract class Plugin : IPluginBase
    {
        public abstract string InternalName { get; }

        public abstract string DisplayName { get; }

        public virtual bool SupportSettings => false;

        protected IApplicationPluginInfo ApplicationPluginInfo { get; private set; }

        /// <summary>
        /// Explicit implementation: only code holding an IPluginBase can set the info, and
        /// subclasses read it through the protected property.
        /// </summary>
        IApplicationPluginInfo IPluginBase.ApplicationPluginInfo
        {
            get => ApplicationPluginInfo;
            set => ApplicationPluginInfo = value;
        }

        public virtual void ShowSettingsDialog()
        {
        }

        public abstract IEnumerable<ITranslatorCreator> GetTranslatorsCreators();
    }
}
