/*
 * Holds program-wide options and the defaults for new tasks, read and written as XML through
 * Utils. The property initializers supply the values for anything missing from the file: one
 * parallel capture and new tasks enabled. Every other option starts at its type's default.
 */
using System;
using VDRNET.Core.ExitSystem;

namespace VDRNET.Core.Settings
{
    /// <summary>
    /// Program settings and the defaults of a new task, kept in an XML file.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Utils.IsTaskConflicted reports a conflict when more tasks than this would capture at the
        /// same time.
        /// </summary>
        public int ParallelCaptures { get; set; } = 1;
        public DateTime LastLogEntry { get; set; }
        public string DefaultOutputDirectory { get; set; }
        public string DefaultCaptureApplicationId { get; set; }
        public string DefaultChannelId { get; set; }
        public string DefaultProfileId { get; set; }
        public int DefaultWakeupDelay { get; set; }
        public int DefaultPreRecording { get; set; }
        public int DefaultPostRecording { get; set; }
        public ExitSystemMode DefaultExitSystem { get; set; }
        public bool DefaultEnableTask { get; set; } = true;
        public bool DefaultWakeupSystem { get; set; }
        public bool DefaultAutogenerateFileName { get; set; }
        public bool DefaultDeleteTaskWhenDone { get; set; }
        public bool DefaultRunOnlyIfLoggedOn { get; set; }

        public static Settings LoadFromFile(string path)
        {
            return Utils.LoadXml<Settings>(path);
        }

        public void SaveToFile(string path)
        {
            Utils.SaveXml(path, this);
        }
    }
}
