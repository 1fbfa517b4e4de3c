using System;
using System.Collections.Generic;
using TaskScheduler;
using VDRNET.Core.Tasks;

namespace VDRNET.Core.Scheduler
{
    /// <summary>
    /// Keeps each task as a scheduled job of the Windows Task Scheduler, named by the task's id.
    /// </summary>
    public class WindowsTaskScheduler : IScheduler
    {
        private const string ID_PREFIX = "VDRNET-";
        private readonly ScheduledTasks _scheduledTasks = new ScheduledTasks();

        public AccountInformation Account { get; set; }
        public string ArgumentsPrefix { get; set; }
        public string Executable { get; set; }

        public bool NeedAccount
        {
            get { return _scheduledTasks.NeedAccount; }
        }

        public bool AcceptEmptyPassword
        {
            get { return _scheduledTasks.AcceptEmptyPassword; }
        }

        /// <summary>
        /// Ids of this program's jobs only.
        /// </summary>
        public IEnumerable<string> TaskIds
        {
            get
            {
                var ids = new List<string>();
                foreach (string name in _scheduledTasks.GetTaskNames())
                {
                    if (name.StartsWith(ID_PREFIX, StringComparison.Ordinal))
                    {
                        ids.Add(name);
                    }
                }
                return ids;
            }
        }

        public string CreateNewTaskId()
        {
            return ID_PREFIX + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Reads the task back from the job's arguments; Id and State come from the job.
        /// </summary>
        public Task LoadTask(string id)
        {
            ScheduledJob job = _scheduledTasks.OpenTask(id);
            Task task = Task.FromConfigurationString(job.Parameters.Substring(ArgumentsPrefix.Length));
            task.Id = id;
            switch (job.Status)
            {
                case JobStatus.Disabled:
                    task.State = TaskState.Disabled;
                    break;
                case JobStatus.Running:
                    task.State = TaskState.Running;
                    break;
                case JobStatus.Ready:
                    task.State = TaskState.Scheduled;
                    break;
                default:
                    task.State = TaskState.NotScheduled;
                    break;
            }
            return task;
        }

        public void SaveTask(string id, Task task)
        {
            ScheduledJob job = _scheduledTasks.CreateTask(id);
            job.ApplicationName = Executable;
            job.Parameters = ArgumentsPrefix + task.ToConfigurationString();
            // A task whose start has passed gets no trigger and is not scheduled.
            job.RunOnceTrigger = task.GetNextRuntime();
            job.Enabled = task.Enabled;
            job.WakeToRun = task.WakeupSystem;
            job.RunOnlyIfLoggedOn = task.RunOnlyIfLoggedOn;
            job.DeleteWhenDone = task.DeleteWhenDone;
            if (Account != null)
            {
                job.SetAccountInformation(Account.UserName, Account.Password);
            }
            job.Save();
        }

        public void DeleteTask(string id)
        {
            _scheduledTasks.DeleteTask(id);
        }
    }
}
