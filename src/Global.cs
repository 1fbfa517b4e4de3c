/*
 * Builds the application's shared components at startup and writes their state back to files under
 * a vdrnet folder in the user's roaming application data. Init must run before any property is
 * read, because every property returns null until then. With capturing set, the scheduler, column
 * manager and password manager are never created, and every Save method writes nothing. Components
 * loaded from files fall back to newly constructed ones when their file is missing, and each Save
 * method creates its target folder before writing.
 */
using System;
using VDRNET.Core.Scheduler;
using VDRNET.Core.Settings;
using VDRNET.Core.Channels;
using VDRNET.Core.Plugins;
using VDRNET.GUI.Columns;
using VDRNET.Core.Passwords;
using System.IO;
using System.Reflection;
using VDRNET.Core.Log;

namespace VDRNET.GUI
{
    /// <summary>
    /// Global stores the instances of:
    ///    - Scheduler
    ///    - ChannelManager
    ///    - PluginManager
    /// They are available system-wide after initialization.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Set by Init. When true, the Save methods skip writing, so a capture run leaves the
        /// stored files unchanged.
        /// </summary>
        static bool _capturing;
        static IScheduler _scheduler;
        static ChannelManager _channelManager;
        static PluginManager _pluginManager;
        static ColumnManager _columnManager;
        static PasswordManager _passwordManager;
        static VDRNET.Core.Settings.Settings _settings;
        static ResourceManager _resourceManager;
        static LogManager _logManager;

        /// <summary>
        /// Windows task scheduler
        /// </summary>
        public static IScheduler Scheduler
        {
            get { return _scheduler; }
        }

        public static ChannelManager ChannelManager
        {
            get { return _channelManager; }
        }

        public static PluginManager PluginManager
        {
            get { return _pluginManager; }
        }

        public static ColumnManager ColumnManager
        {
            get { return _columnManager; }
        }

        public static PasswordManager PasswordManager
        {
            get { return _passwordManager; }
        }

        public static VDRNET.Core.Settings.Settings Settings
        {
            get { return _settings; }
        }

        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        public static LogManager LogManager
        {
            get { return _logManager; }
        }

        /// <summary>
        /// Initialize global class containing main components like Scheduler, ChannelManager and PluginManager.
        /// </summary>
        public static void Init(bool capturing)
        {
            _capturing = capturing;

            // The log directory, with any missing parent folders, is created before LogManager
            // receives the path. The other loaders only read files and create no folders.
            InitLogManager();
            InitChannelManager();
            InitPluginManager();
            InitSettings();
            InitResourceManager();

            // A capture run skips these, leaving Scheduler, ColumnManager and PasswordManager
            // null. The capturing check in SaveColumnManager and SavePasswordManager keeps those
            // null instances from being used when saving.
            if (!capturing)
            {
                InitScheduler();
                InitColumnManager();
                InitPasswordManager();
            }
        }

        private static string GetLogManagerPath()
        {
            return Path.Combine(GetAppDataPath(), "log");
        }

        private static void InitLogManager()
        {
            string path = GetLogManagerPath();
            Directory.CreateDirectory(path);
            _logManager = new LogManager(path);
        }

        /// <summary>
        /// Initialize scheduler
        /// </summary>
        private static void InitScheduler()
        {
            _scheduler = new WindowsTaskScheduler();
            // The prefix -c is the option that CommandlineScanner maps to the capture action. The
            // executable is this program's entry assembly.
            _scheduler.ArgumentsPrefix = "-c ";
            _scheduler.Executable = Assembly.GetEntryAssembly().Location;
        }

        private static string GetChannelManagerFileName()
        {
            return Path.Combine(GetAppDataPath(), "channels.xml");
        }

        /// <summary>
        /// Initialize Channel class and load stored channels or create new list if not available.
        /// </summary>
        private static void InitChannelManager()
        {
            string fileName = GetChannelManagerFileName();
            if (File.Exists(fileName))
            {
                _channelManager = ChannelManager.LoadFromFile(fileName);
            }
            else
            {
                // A missing file gives a newly constructed manager, and the file is first written
                // by SaveChannelManager.
                _channelManager = new ChannelManager();
            }
        }

        /// <summary>
        /// Save channel list to app data.
        /// </summary>
        public static void SaveChannelManager()
        {
            if (!_capturing)
            {
                CreateAppDataPath();
                _channelManager.SaveToFile(GetChannelManagerFileName());
            }
        }

        /// <summary>
        /// Initialize PluginManager and load DVB provider plugins.
        /// </summary>
        private static void InitPluginManager()
        {
            // The plugin folder sits beside the entry assembly, not under the per-user application
            // data folder.
            string pluginPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "plugins");
            _pluginManager = new PluginManager(pluginPath);
        }

        /// <summary>
        /// Initializes the column details of task view.
        /// </summary>
        private static void InitColumnManager()
        {
            string fileName = GetColumnManagerFileName();
            if (File.Exists(fileName))
            {
                _columnManager = ColumnManager.LoadFromFile(fileName);
            }
            else
            {
                // Without a saved layout, five default columns are inserted with fixed widths, and
                // the list sorts ascending by next runtime.
                _columnManager = new ColumnManager();
                _columnManager.InsertColumn(ColumnType.TaskNextRuntime, 136);
                _columnManager.InsertColumn(ColumnType.TaskName, 130);
                _columnManager.InsertColumn(ColumnType.TaskChannel, 60);
                _columnManager.InsertColumn(ColumnType.TaskDuration, 60);
                _columnManager.InsertColumn(ColumnType.TaskExitSystem, 69);
                _columnManager.Ascending = true;
                _columnManager.SortColumnType = ColumnType.TaskNextRuntime;
            }
        }

        private static string GetColumnManagerFileName()
        {
            // The column layout lives in a GUI subfolder, which is why SaveColumnManager creates
            // that folder rather than the base one. CreateDirectory also creates the missing base
            // folder on the way.
            return Path.Combine(GetGUIAppDataPath(), "columns.xml");
        }

        public static void SaveColumnManager()
        {
            if (!_capturing)
            {
                CreateGUIAppDataPath();
                _columnManager.SaveToFile(GetColumnManagerFileName());
            }
        }

        private static string GetPasswordManagerPath()
        {
            return Path.Combine(GetAppDataPath(), "password.enc");
        }

        private static void InitPasswordManager()
        {
            // Unlike the other loaders, the manager is always constructed first, and the file,
            // when present, is loaded into that same instance.
            _passwordManager = new PasswordManager();
            string fileName = GetPasswordManagerPath();
            if (File.Exists(fileName))
            {
                _passwordManager.LoadFromFile(fileName);
            }
        }

        public static void SavePasswordManager()
        {
            if (!_capturing)
            {
                CreateAppDataPath();
                _passwordManager.SaveToFile(GetPasswordManagerPath());
            }
        }

        private static string GetSettingsPath()
        {
            return Path.Combine(GetAppDataPath(), "settings.xml");
        }

        private static void InitSettings()
        {
            string fileName = GetSettingsPath();
            if (File.Exists(fileName))
            {
                _settings = VDRNET.Core.Settings.Settings.LoadFromFile(fileName);
            }
            else
            {
                _settings = new VDRNET.Core.Settings.Settings();
            }
        }

        public static void SaveSettings()
        {
            if (!_capturing)
            {
                CreateAppDataPath();
                _settings.SaveToFile(GetSettingsPath());
            }
        }

        private static void InitResourceManager()
        {
            _resourceManager = new ResourceManager();
        }

        private static string GetAppDataPath()
        {
            // Uses the per-user roaming application data folder.
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Every stored file lives under this folder: the log directory, channels.xml,
            // password.enc, settings.xml and GUI\columns.xml.
            return Path.Combine(appDataPath, "vdrnet");
        }

        private static string GetGUIAppDataPath()
        {
            return Path.Combine(GetAppDataPath(), "GUI");
        }

        private static void CreateAppDataPath()
        {
            Directory.CreateDirectory(GetAppDataPath());
        }

        private static void CreateGUIAppDataPath()
        {
            Directory.CreateDirectory(GetGUIAppDataPath());
        }

        /// <summary>
        /// Writes the four stored components in this order. During a capture run each of them
        /// returns without writing. If one save throws, the later ones are not attempted, and the
        /// log manager is not saved here.
        /// </summary>
        public static void Save()
        {
            SaveChannelManager();
            SaveColumnManager();
            SavePasswordManager();
            SaveSettings();
        }
    }
}
