/*
 * Plugin kinds that the plugin manager sets on PluginInformation.
 */
namespace VDRNET.PluginTypes
{
    public enum PluginType
    {
        CaptureApplications = 0,
        ChannelImporters = 1
    }
}
