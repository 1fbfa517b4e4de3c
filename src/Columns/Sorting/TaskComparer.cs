/*
 * Orders task list rows for a column sort by turning each row's Tag into a TaskEx and comparing
 * the value that the column type selects. Compare casts both arguments to ListViewItem and builds
 * each TaskEx from the global channel and plugin managers plus the task loaded from the scheduler.
 * Numeric columns compare by subtraction, date columns go through CompareDateTime, and every other
 * column compares cell text. Descending order comes from swapping the two rows before loading, so
 * each case is written for ascending order only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using VDRNET.Core.Tasks;

namespace VDRNET.GUI.Columns.Sorting
{
    /// <summary>
    /// Sorts task list rows by one column; each row's Tag must hold the scheduler task id, since
    /// every comparison reloads both tasks from the scheduler.
    /// </summary>
    public class TaskComparer : IComparer
    {
        /// <summary>
        /// Column whose values decide the order; set once by the constructor and never changed.
        /// </summary>
        ColumnType _type;
        /// <summary>
        /// When false, Compare swaps the two rows before loading them, which reverses every case
        /// below.
        /// </summary>
        bool _ascending;

        public TaskComparer(ColumnType type, bool ascending)
        {
            _type = type;
            _ascending = ascending;
        }

        public int Compare(Object x, Object y)
        {
            ListViewItem item1 = (ListViewItem)x;
            ListViewItem item2 = (ListViewItem)y;

            // The ids are swapped here instead of negating the result. With durations 3600 and
            // 1800 this gives 1800 ascending but -1800 descending.
            string taskId1 = _ascending ? (string)item1.Tag : (string)item2.Tag;
            string taskId2 = _ascending ? (string)item2.Tag : (string)item1.Tag;

            TaskEx task1 = new TaskEx(Global.ChannelManager, Global.PluginManager, Global.Scheduler.LoadTask(taskId1));
            TaskEx task2 = new TaskEx(Global.ChannelManager, Global.PluginManager, Global.Scheduler.LoadTask(taskId2));

            switch (_type)
            {
                case ColumnType.TaskDuration:
                    return task1.Task.Duration - task2.Task.Duration;
                case ColumnType.TaskPostRecording:
                    return task1.Task.PostRecording - task2.Task.PostRecording;
                case ColumnType.TaskPreRecording:
                    return task1.Task.PreRecording - task2.Task.PreRecording;
                case ColumnType.TaskTotalRuntime:
                    return task1.Task.CalculateTotalRuntime() - task2.Task.CalculateTotalRuntime();
                case ColumnType.TaskWakeupDelay:
                    return task1.Task.WakeupDelay - task2.Task.WakeupDelay;
                case ColumnType.TaskNextRuntime:
                    return CompareDateTime(task1.Task.GetNextRuntime(), task2.Task.GetNextRuntime());
                case ColumnType.TaskEnd:
                    // The end time is the next runtime moved forward by the total runtime in
                    // seconds, so a next run at 20:00 with a total of 5400 gives 21:30. A task
                    // with no next runtime stays null and is placed by CompareDateTime's rule for
                    // missing dates.
                    DateTime? date1 = task1.Task.GetNextRuntime();
                    DateTime? date2 = task2.Task.GetNextRuntime();
                    if (date1.HasValue)
                    {
                        date1 = date1.Value.AddSeconds(task1.Task.CalculateTotalRuntime());
                    }
                    if (date2.HasValue)
                    {
                        date2 = date2.Value.AddSeconds(task2.Task.CalculateTotalRuntime());
                    }
                    return CompareDateTime(date1, date2);
                default:
                    // Any other column falls back to a culture-sensitive comparison of the text
                    // shown in its cell.
                    return String.Compare(Column.GetTaskCellText(task1, _type), Column.GetTaskCellText(task2, _type));
            }
        }

        /// <summary>
        /// Orders two optional dates and places a missing date after any present one. Null against
        /// a date returns 1, a date against null returns -1, and two nulls are equal. Because
        /// Compare swaps rows for descending order, tasks without a date come last when ascending
        /// and first when descending.
        /// </summary>
        private int CompareDateTime(DateTime? datetime1, DateTime? datetime2)
        {
            if (!datetime1.HasValue && !datetime2.HasValue)
            {
                return 0;
            }
            if (!datetime1.HasValue && datetime2.HasValue)
            {
                return 1;
            }
            if (datetime1.HasValue && !datetime2.HasValue)
            {
                return -1;
            }
            return DateTime.Compare(datetime1.Value, datetime2.Value);
        }
    }
}
