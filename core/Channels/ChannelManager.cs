using System.Collections.Generic;
using System.Xml.Serialization;
using VDRNET.PluginTypes.Channels;

namespace VDRNET.Core.Channels
{
    /// <summary>
    /// Keeps one channel list per capture application plugin, stored in an XML file.
    /// </summary>
    public class ChannelManager
    {
        public class PluginChannels
        {
            [XmlAttribute]
            public string PluginId { get; set; }
            public List<Channel> Channels { get; set; } = new List<Channel>();
        }

        public List<PluginChannels> Plugins { get; set; } = new List<PluginChannels>();

        /// <summary>
        /// The channel list of a plugin, created empty on first use; changes to it are kept.
        /// </summary>
        public List<Channel> GetChannelListForPlugin(string pluginId)
        {
            PluginChannels plugin = Plugins.Find(p => p.PluginId == pluginId);
            if (plugin == null)
            {
                plugin = new PluginChannels { PluginId = pluginId };
                Plugins.Add(plugin);
            }
            return plugin.Channels;
        }

        public static ChannelManager LoadFromFile(string path)
        {
            return Utils.LoadXml<ChannelManager>(path);
        }

        public void SaveToFile(string path)
        {
            Utils.SaveXml(path, this);
        }
    }
}
