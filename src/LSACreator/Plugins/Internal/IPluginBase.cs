/*
 * Lets the host set a plugin's info, which Plugin exposes only to its subclasses.
 */
namespace LSACreator.Plugins.Internal
{
    public interface IPluginBase
    {
        IApplicationPluginInfo ApplicationPluginInfo { get; set; }
    }
}
