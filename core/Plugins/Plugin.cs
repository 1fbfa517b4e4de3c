using System;
using VDRNET.PluginTypes;

namespace VDRNET.Core.Plugins
{
    /// <summary>
    /// A plugin class found by the plugin manager; it is created only by Load.
    /// </summary>
    public abstract class Plugin
    {
        private readonly PluginInformation _information;

        protected Plugin(PluginInformation information)
        {
            _information = information;
        }

        public string PluginId
        {
            get { return _information.PluginId; }
        }

        public string PluginName
        {
            get { return _information.PluginName; }
        }

        public PluginInformation GetPluginInformation()
        {
            return _information;
        }

        public override string ToString()
        {
            return PluginName;
        }
    }

    public class Plugin<T> : Plugin where T : class
    {
        private readonly Type _type;
        private T _instance;

        public Plugin(Type type, PluginInformation information) : base(information)
        {
            _type = type;
        }

        /// <summary>
        /// The plugin's instance, created on the first call.
        /// </summary>
        public T Load()
        {
            if (_instance == null)
            {
                _instance = (T)Activator.CreateInstance(_type);
            }
            return _instance;
        }
    }
}
