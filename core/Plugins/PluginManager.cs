/*
 * Scans each .dll in the plugin directory, loads the assembly and checks all of its types for a
 * PluginInformation attribute. Each marked type is offered to both plugin lists. A list keeps the
 * type only if it implements that list's interface, and stores it by plugin id. Both lists are
 * cleared at the start of each scan, so they hold only what the latest scan found. Plugins are
 * described here but not created; Plugin<T>.Load creates them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using VDRNET.PluginTypes;
using VDRNET.PluginTypes.CaptureApplications;
using VDRNET.PluginTypes.ChannelImporters;

namespace VDRNET.Core.Plugins
{
    /// <summary>
    /// Finds the plugin classes in the assemblies of the plugin directory.
    /// </summary>
    public class PluginManager
    {
        /// <summary>
        /// Plugins of one type by their id.
        /// </summary>
        public class PluginList<T> : Dictionary<string, Plugin<T>> where T : class
        {
        }

        private readonly string _pluginDirectory;

        public PluginList<ICaptureApplication> CaptureApplicationPlugins { get; } = new PluginList<ICaptureApplication>();
        public PluginList<IChannelImporter> ChannelImporterPlugins { get; } = new PluginList<IChannelImporter>();

        public PluginManager(string pluginDirectory)
        {
            _pluginDirectory = pluginDirectory;
        }

        public void LoadPlugins()
        {
            LoadPlugins(null);
        }

        /// <summary>
        /// Loads only the plugin with this id; null loads all. A missing directory gives none.
        /// </summary>
        public void LoadPlugins(string pluginId)
        {
            CaptureApplicationPlugins.Clear();
            ChannelImporterPlugins.Clear();
            if (!Directory.Exists(_pluginDirectory))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(_pluginDirectory, "*.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(file).GetTypes())
                {
                    var information = (PluginInformation)Attribute.GetCustomAttribute(type, typeof(PluginInformation));
                    // When a plugin id is given, marked types with any other id are skipped.
                    if (information != null && (pluginId == null || information.PluginId == pluginId))
                    {
                        Add(CaptureApplicationPlugins, type, information, PluginType.CaptureApplications);
                        Add(ChannelImporterPlugins, type, information, PluginType.ChannelImporters);
                    }
                }
            }
        }

        private static void Add<T>(PluginList<T> plugins, Type type, PluginInformation information, PluginType pluginType) where T : class
        {
            if (typeof(T).IsAssignableFrom(type))
            {
                // Both Add calls receive the same attribute object. A type implementing both
                // interfaces is therefore left with ChannelImporters, the value set last.
                information.PluginType = pluginType;
                // The indexer is used, so a later type with the same id replaces the earlier one
                // instead of throwing.
                plugins[information.PluginId] = new Plugin<T>(type, information);
            }
        }
    }
}
