// Stand-in for a channel importer plugin, listed by the Plugins dialog; the program calls no
// member of channel importers.
using VDRNET.PluginTypes;
using VDRNET.PluginTypes.ChannelImporters;

namespace StubPlugins
{
    [PluginInformation("stub-channel-importer", "Channel importer", "1.0", "Stand-in channel importer",
                       "VDR.NET", "http://vdrnet.example/", "jane.doe@mail.example")]
    public class ChannelImporter : IChannelImporter
    {
    }
}
