/*
 * Turns a task into the text of one task-list cell, chosen by column type, and gives header texts.
 * Every fixed text comes from the resource section RESOURCE through Global.ResourceManager.
 * Durations are shown as whole minutes through a format resource, and dates use the short "g"
 * pattern. The instance methods pass the column's own Type to the static GetTaskCellText, so code
 * without a Column object can call the static one directly.
 */
using System;
using VDRNET.Core.Tasks;

namespace VDRNET.GUI.Columns
{
    /// <summary>
    /// A column of the task list: its type and width, its header and its cell texts.
    /// </summary>
    public class Column
    {
        /// <summary>
        /// Resource section used for every lookup in this class.
        /// </summary>
        private const string RESOURCE = "Columns.Column";

        public ColumnType Type { get; set; }
        public int Width { get; set; }

        public Column()
        {
        }

        public Column(ColumnType type, int width)
        {
            Type = type;
            Width = width;
        }

        /// <summary>
        /// The header text.
        /// </summary>
        public string GetText()
        {
            // The key is the enum member's name, so ColumnType.TaskName looks up "TaskName".
            return GetString(Type.ToString());
        }

        public string GetTaskCellText(TaskEx task)
        {
            return GetTaskCellText(task, Type);
        }

        public static string GetTaskCellText(TaskEx taskEx, ColumnType type)
        {
            Task task = taskEx.Task;
            switch (type)
            {
                case ColumnType.TaskName:
                    return task.Name;
                case ColumnType.TaskChannel:
                    // A null ChannelName or ProfileName falls back to a fixed resource text.
                    return taskEx.ChannelName ?? GetString("NoChannelCellText");
                case ColumnType.TaskProfile:
                    return taskEx.ProfileName ?? GetString("NoProfileCellText");
                case ColumnType.TaskCaptureApplicationPlugin:
                    // Without a plugin name the raw plugin id is shown instead.
                    return taskEx.PluginName ?? task.CaptureApplicationPluginId;
                case ColumnType.TaskFileName:
                    return task.FileName;
                case ColumnType.TaskDuration:
                    return GetMinutesText(task.Duration);
                case ColumnType.TaskTotalRuntime:
                    return GetMinutesText(task.CalculateTotalRuntime());
                case ColumnType.TaskWakeupDelay:
                    return GetMinutesText(task.WakeupDelay);
                case ColumnType.TaskPreRecording:
                    return GetMinutesText(task.PreRecording);
                case ColumnType.TaskPostRecording:
                    return GetMinutesText(task.PostRecording);
                case ColumnType.TaskExitSystem:
                    return task.ExitSystem.ToString();
                case ColumnType.TaskNextRuntime:
                    return GetDateTimeText(task.GetNextRuntime());
                default:
                    // TaskEnd: the end of post-recording, or nothing without a next runtime.
                    DateTime? next = task.GetNextRuntime();
                    // Every type without its own case lands here. For example, a next runtime of
                    // 20:00 and a total runtime of 5400 seconds give 21:30.
                    return GetDateTimeText(next.HasValue ? next.Value.AddSeconds(task.CalculateTotalRuntime()) : next);
            }
        }

        private static string GetMinutesText(int seconds)
        {
            // Integer division drops the remainder, so 150 seconds shows as 2 minutes, passed to
            // the format as its first argument.
            return String.Format(GetString("MinutesCellText"), seconds / 60);
        }

        private static string GetDateTimeText(DateTime? dateTime)
        {
            // "g" is the current culture's short date and short time, and a null value gives an
            // empty cell.
            return dateTime.HasValue ? dateTime.Value.ToString("g") : String.Empty;
        }

        private static string GetString(string key)
        {
            return Global.ResourceManager.GetString(RESOURCE, key);
        }
    }
}
