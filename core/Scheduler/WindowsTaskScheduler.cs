/*
 * Stores each task as a Windows Task Scheduler job. The job is named by the task id, runs
 * Executable, and has as its arguments ArgumentsPrefix followed by the task's configuration
 * string. Loading reverses this: it cuts off the prefix, parses the rest, and takes State from the
 * job's status. Ids carry a fixed prefix so that TaskIds can pick this program's jobs from all the
 * others. ArgumentsPrefix must have the same value when loading as when saving, because LoadTask
 * removes exactly its length from the arguments.
 */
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
        private readonly JobScheduler _jobScheduler = new JobScheduler();

        public AccountInformation Account { get; set; }
        public string ArgumentsPrefix { get; set; }
        public string Executable { get; set; }

        public bool NeedAccount
        {
            get { return _jobScheduler.NeedAccount; }
        }

        public bool AcceptEmptyPassword
        {
            get { return _jobScheduler.AcceptEmptyPassword; }
        }

        /// <summary>
        /// Ids of this program's jobs only.
        /// </summary>
        public IEnumerable<string> TaskIds
        {
            get
            {
                var ids = new List<string>();
                foreach (string name in _jobScheduler.GetJobNames())
                {
                    // The ordinal comparison makes the prefix match case-sensitive and independent
                    // of culture.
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
            // The "N" format gives 32 hex digits without hyphens after the prefix.
            return ID_PREFIX + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Reads the task back from the job's arguments; Id and State come from the job.
        /// </summary>
        public Task LoadTask(string id)
        {
            ScheduledJob job = _jobScheduler.OpenJob(id);
            // For example, the prefix "/run " with the arguments "/run X" leaves the configuration
            // string "X". ArgumentsPrefix must not be null here.
            Task task = Task.FromConfigurationString(job.Arguments.Substring(ArgumentsPrefix.Length));
            task.Id = id;
            // Only Disabled, Running and Waiting map to their own states; every other job status
            // counts as NotScheduled.
            switch (job.Status)
            {
                case JobStatus.Disabled:
                    task.State = TaskState.Disabled;
                    break;
                case JobStatus.Running:
                    task.State = TaskState.Running;
                    break;
                case JobStatus.Waiting:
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
            ScheduledJob job = _jobScheduler.CreateJob(id);
            job.Program = Executable;
            job.Arguments = ArgumentsPrefix + task.ToConfigurationString();
            // A task whose start has passed gets no trigger and is not scheduled.
            job.RunOnceTrigger = task.GetNextRuntime();
            job.Enabled = task.Enabled;
            job.WakeToRun = task.WakeupSystem;
            job.RunOnlyIfLoggedOn = task.RunOnlyIfLoggedOn;
            job.DeleteWhenDone = task.DeleteWhenDone;
            // When Account is null, no account is set on the job before saving.
            if (Account != null)
            {
                job.SetAccount(Account.UserName, Account.Password);
            }
            job.Save();
        }

        public void DeleteTask(string id)
        {
            _jobScheduler.DeleteJob(id);
        }
    }
}
