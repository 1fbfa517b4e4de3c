/*
 * Tests the task scheduler against a fresh folder that is put into VDRNET_TASKS_DIR before the
 * scheduler is built, with a fixed executable and argument prefix. One test saves, lists, loads
 * and deletes a task and checks the written job file; the other checks the state that loading
 * derives from the Enabled flag and the trigger.
 */
using System;
using System.IO;
using System.Linq;
using VDRNET.Core.Scheduler;
using VDRNET.Core.Tasks;
using VDRNET.Core.Triggers;
using Xunit;

namespace VDRNET.Tests
{
    public class SchedulerTests
    {
        private readonly string _folder = CoreTests.NewDirectory();
        private readonly WindowsTaskScheduler _scheduler;

        public SchedulerTests()
        {
            Environment.SetEnvironmentVariable("VDRNET_TASKS_DIR", _folder);
            // Joined as Global.InitScheduler joins it.
            _scheduler = new WindowsTaskScheduler();
            _scheduler.ArgumentsPrefix = "-c ";
            _scheduler.Executable = "/opt/vdrnet/VDRNET.exe";
        }

        [Fact]
        public void SaveListLoadDelete()
        {
            Task task = CoreTests.NewTask("Evening news", 30, 20);
            task.Id = _scheduler.CreateNewTaskId();
            _scheduler.Account = new AccountInformation("jane", "secret");
            _scheduler.SaveTask(task.Id, task);
            // A job of another program is not listed.
            File.WriteAllText(Path.Combine(_folder, "Other.job"), "");

            // Only the saved task's id comes back, even though Other.job sits in the same folder.
            Assert.Equal(new[] { task.Id }, _scheduler.TaskIds.ToArray());
            Task loaded = _scheduler.LoadTask(task.Id);
            Assert.Equal(TaskState.Scheduled, loaded.State);
            // Loading reports Scheduled, so the original's state is copied over before the deep
            // comparison checks every other member.
            loaded.State = task.State;
            Assert.Equivalent(task, loaded, true);

            string job = File.ReadAllText(Path.Combine(_folder, task.Id + ".job"));
            Assert.Contains("<Program>/opt/vdrnet/VDRNET.exe</Program>", job);
            // The job file stores the configuration string XML-escaped, so each & appears as &amp;
            // after the prefix.
            Assert.Contains("<Arguments>-c " + task.ToConfigurationString().Replace("&", "&amp;") + "</Arguments>", job);
            Assert.Contains("<AccountName>jane</AccountName>", job);
            Assert.DoesNotContain("secret", job);

            _scheduler.DeleteTask(task.Id);
            Assert.Empty(_scheduler.TaskIds);
        }

        [Fact]
        public void StateFollowsEnabledAndTrigger()
        {
            Task task = CoreTests.NewTask("state", 30, 20);
            task.Id = _scheduler.CreateNewTaskId();
            task.Enabled = false;
            _scheduler.SaveTask(task.Id, task);
            Assert.Equal(TaskState.Disabled, _scheduler.LoadTask(task.Id).State);

            task.Enabled = true;
            // An enabled task whose single run time was five minutes ago loads as NotScheduled.
            task.Trigger = new RunOnceTrigger(DateTime.Now.AddMinutes(-5));
            _scheduler.SaveTask(task.Id, task);
            Assert.Equal(TaskState.NotScheduled, _scheduler.LoadTask(task.Id).State);
        }
    }
}
