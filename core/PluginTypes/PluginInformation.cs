using System;

namespace VDRNET.PluginTypes
{
    /// <summary>
    /// Marks a plugin class and describes it, so that the plugin can be listed without creating
    /// it. PluginType is set by the plugin manager from the interface the class implements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginInformation : Attribute
    {
        public string PluginId { get; private set; }
        public string PluginName { get; private set; }
        public string PluginVersion { get; private set; }
        public string PluginDescription { get; private set; }
        public PluginType PluginType { get; set; }
        public string AuthorName { get; private set; }
        public string AuthorWebsite { get; private set; }
        public string AuthorEMail { get; private set; }

        public PluginInformation(string pluginId, string pluginName, string pluginVersion, string pluginDescription,
                                 string authorName, string authorWebsite, string authorEMail)
        {
            PluginId = pluginId;
            PluginName = pluginName;
            PluginVersion = pluginVersion;
            PluginDescription = pluginDescription;
            AuthorName = authorName;
            AuthorWebsite = authorWebsite;
            AuthorEMail = authorEMail;
        }
    }
}
