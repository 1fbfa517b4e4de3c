using VDRNET.Core.Channels;
using VDRNET.Core.Plugins;
using VDRNET.PluginTypes.CaptureApplications;
using VDRNET.PluginTypes.Channels;

namespace VDRNET.Core.Tasks
{
    /// <summary>
    /// A task with the names of its channel, plugin and profile looked up for display.
    /// </summary>
    public class TaskEx
    {
        private readonly ChannelManager _channelManager;
        private readonly PluginManager _pluginManager;

        public Task Task { get; private set; }

        public TaskEx(ChannelManager channelManager, PluginManager pluginManager, Task task)
        {
            _channelManager = channelManager;
            _pluginManager = pluginManager;
            Task = task;
        }

        /// <summary>
        /// Name of the task's channel; null when the task has none or it no longer exists.
        /// </summary>
        public string ChannelName
        {
            get
            {
                foreach (Channel channel in _channelManager.GetChannelListForPlugin(Task.CaptureApplicationPluginId))
                {
                    if (channel.Id == Task.ChannelId)
                    {
                        return channel.Name;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Name of the task's capture application plugin; null when it is not loaded.
        /// </summary>
        public string PluginName
        {
            get
            {
                Plugin<ICaptureApplication> plugin = GetPlugin();
                return plugin == null ? null : plugin.PluginName;
            }
        }

        /// <summary>
        /// Name of the task's profile; null when the task has none or the plugin has no profiles.
        /// </summary>
        public string ProfileName
        {
            get
            {
                Plugin<ICaptureApplication> plugin = GetPlugin();
                if (Task.ProfileId == null || plugin == null || !plugin.Load().SupportProfiles)
                {
                    return null;
                }
                return plugin.Load().GetProfileManager().GetProfileName(Task.ProfileId);
            }
        }

        private Plugin<ICaptureApplication> GetPlugin()
        {
            Plugin<ICaptureApplication> plugin;
            _pluginManager.CaptureApplicationPlugins.TryGetValue(Task.CaptureApplicationPluginId ?? "", out plugin);
            return plugin;
        }
    }
}
