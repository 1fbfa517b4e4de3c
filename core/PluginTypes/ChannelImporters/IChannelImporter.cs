namespace VDRNET.PluginTypes.ChannelImporters
{
    /// <summary>
    /// Plugin type of channel importers.
    /// </summary>
    public interface IChannelImporter
    {
    }
}
