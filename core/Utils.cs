using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using VDRNET.Core.Tasks;

namespace VDRNET
{
    public static class Utils
    {
        /// <summary>
        /// True when, at some moment of the task's run (next runtime to next runtime plus total
        /// runtime), more than parallelCaptures enabled tasks would be capturing at once.
        /// </summary>
        public static bool IsTaskConflicted(Task task, IList<Task> tasks, int parallelCaptures)
        {
            DateTime? start = task.GetNextRuntime();
            if (!task.Enabled || !start.HasValue)
            {
                return false;
            }
            DateTime end = start.Value.AddSeconds(task.CalculateTotalRuntime());

            // The most tasks run at once at the start of one of them, so only the start of this
            // task and the starts of others within its run need counting.
            foreach (Task other in tasks)
            {
                DateTime? moment = other.GetNextRuntime();
                if (!other.Enabled || !moment.HasValue || moment.Value < start.Value || moment.Value >= end)
                {
                    continue;
                }
                int capturing = 0;
                foreach (Task running in tasks)
                {
                    DateTime? runningStart = running.GetNextRuntime();
                    if (running.Enabled && runningStart.HasValue && runningStart.Value <= moment.Value &&
                        moment.Value < runningStart.Value.AddSeconds(running.CalculateTotalRuntime()))
                    {
                        capturing++;
                    }
                }
                if (capturing > parallelCaptures)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The task with the earliest next runtime; null when none has one.
        /// </summary>
        public static Task GetNextTask(IList<Task> tasks)
        {
            Task next = null;
            foreach (Task task in tasks)
            {
                DateTime? runtime = task.GetNextRuntime();
                if (runtime.HasValue && (next == null || runtime.Value < next.GetNextRuntime().Value))
                {
                    next = task;
                }
            }
            return next;
        }

        /// <summary>
        /// The user name the scheduler account is given.
        /// </summary>
        public static string GetCurrentUserName()
        {
            return Environment.UserName;
        }

        public static T LoadXml<T>(string path)
        {
            using (Stream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void SaveXml<T>(string path, T value)
        {
            using (Stream stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
