/*
 * Checks the program's core classes without any window: task timing, the configuration string,
 * conflict detection, the choice of the next task, saving and loading of settings, channels and
 * passwords, a log folder shared by two managers, and plugin discovery. Each test writes only into
 * a fresh temporary folder from NewDirectory. NewTask builds tasks whose run lies at a known
 * offset from now and has a known length. CaptureTests and ProgramTests use both helpers as well.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VDRNET.Core.Channels;
using VDRNET.Core.ExitSystem;
using VDRNET.Core.Log;
using VDRNET.Core.Passwords;
using VDRNET.Core.Plugins;
using VDRNET.Core.Settings;
using VDRNET.Core.Tasks;
using VDRNET.Core.Triggers;
using VDRNET.PluginTypes;
using Xunit;

namespace VDRNET.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// The tests' build output, with the stand-in plugins in plugins/.
        /// </summary>
        public static readonly string OutputDirectory = Path.GetDirectoryName(typeof(CoreTests).Assembly.Location);

        /// <summary>
        /// An enabled task whose run starts the given minutes from now and lasts the given minutes.
        /// </summary>
        public static Task NewTask(string name, double startMinutes, int minutes)
        {
            var task = new Task();
            task.Name = name;
            task.Enabled = true;
            task.CaptureApplicationPluginId = "stub-simple-recorder";
            task.WakeupDelay = 60;
            task.PreRecording = 120;
            // The wakeup delay, pre-recording and post-recording take 240 s together, so the total
            // runtime is exactly the given minutes. For example, 30 minutes gives 1800 − 240 =
            // 1560 s of duration. The trigger sits 180 s after the start because wakeup and
            // pre-recording come before it, so the next runtime is now plus startMinutes.
            task.Duration = minutes * 60 - 240;
            task.PostRecording = 60;
            // Whole seconds, as the configuration string keeps them.
            DateTime start = DateTime.Now.AddMinutes(startMinutes).AddSeconds(180);
            // Removes the sub-second ticks. For example, 20:15:03.750 becomes 20:15:03.
            task.Trigger = new RunOnceTrigger(start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond)));
            return task;
        }

        public static string NewDirectory()
        {
            string path = Path.Combine(Path.GetTempPath(), "vdrnet-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        [Fact]
        public void TotalAndNextRuntime()
        {
            Task task = NewTask("news", 10, 30);
            Assert.Equal(1800, task.CalculateTotalRuntime());
            // Next runtime is the trigger less pre-recording and wakeup delay.
            Assert.Equal(task.Trigger.DateTime.AddSeconds(-180), task.GetNextRuntime());

            // A trigger 100 s ahead is less than the 180 s of wakeup and pre-recording that come
            // before it. The run would already have begun, so no next runtime is expected.
            task.Trigger = new RunOnceTrigger(DateTime.Now.AddSeconds(100));
            Assert.Null(task.GetNextRuntime());
            task.Trigger = null;
            Assert.Null(task.GetNextRuntime());
        }

        [Fact]
        public void ConfigurationStringRoundTrip()
        {
            // The name and file name hold spaces and the characters &, = and %, yet the test
            // requires the string to contain no space.
            Task task = NewTask("Late show & news = 100%", 10, 30);
            task.FileName = "/tmp/my recording.mpg";
            task.ProfileId = "p1";
            task.ExitSystem = ExitSystemMode.Hibernate;
            task.WakeupSystem = true;
            task.DeleteWhenDone = true;
            task.Trigger = new RunOnceTrigger(new DateTime(2030, 5, 6, 20, 15, 0));

            string configuration = task.ToConfigurationString();
            Assert.DoesNotContain(" ", configuration);

            Task read = Task.FromConfigurationString(configuration);
            Assert.Null(read.ChannelId);
            Assert.Equal(typeof(RunOnceTrigger), read.Trigger.GetType());
            Assert.Equal(task.Trigger.DateTime, read.Trigger.DateTime);
            // The trigger is checked by its type and time. The original object is then put back,
            // so the deep comparison covers only the other members.
            read.Trigger = task.Trigger;
            Assert.Equivalent(task, read, true);
        }

        [Fact]
        public void ConflictsDependOnParallelCaptures()
        {
            // The runs take minutes 10–70, 40–100, 50–55 and 200–210 from now. With one capture
            // allowed, first overlaps second, while later overlaps nothing.
            Task first = NewTask("first", 10, 60);
            Task second = NewTask("second", 40, 60);
            Task third = NewTask("third", 50, 5);
            Task later = NewTask("later", 200, 10);
            var tasks = new List<Task> { first, second, third, later };

            Assert.True(Utils.IsTaskConflicted(first, tasks, 1));
            Assert.False(Utils.IsTaskConflicted(later, tasks, 1));
            // Three tasks run at once only from the third's start.
            Assert.False(Utils.IsTaskConflicted(second, tasks, 3));
            // With two captures allowed, the three runs at once between minutes 50 and 55 make
            // both second and first conflicted. Disabling third leaves at most two, so disabled
            // tasks do not count.
            Assert.True(Utils.IsTaskConflicted(second, tasks, 2));
            Assert.True(Utils.IsTaskConflicted(first, tasks, 2));

            third.Enabled = false;
            Assert.False(Utils.IsTaskConflicted(first, tasks, 2));
        }

        [Fact]
        public void NextTaskIsTheEarliestToCome()
        {
            Task past = NewTask("past", -10, 30);
            Task later = NewTask("later", 60, 30);
            Task soon = NewTask("soon", 20, 30);
            // past began ten minutes ago and is skipped. soon, 20 minutes ahead, comes before
            // later at 60.
            Assert.Same(soon, Utils.GetNextTask(new List<Task> { past, later, soon }));
            Assert.Null(Utils.GetNextTask(new List<Task> { past }));
        }

        [Fact]
        public void FilesRoundTrip()
        {
            string directory = NewDirectory();

            var settings = new Settings();
            Assert.Equal(1, settings.ParallelCaptures);
            settings.ParallelCaptures = 2;
            settings.DefaultOutputDirectory = "/recordings";
            settings.DefaultExitSystem = ExitSystemMode.Standby;
            settings.LastLogEntry = DateTime.Now;
            settings.SaveToFile(Path.Combine(directory, "settings.xml"));
            Assert.Equivalent(settings, Settings.LoadFromFile(Path.Combine(directory, "settings.xml")), true);

            var channels = new ChannelManager();
            channels.GetChannelListForPlugin("a").Add(new PluginTypes.Channels.Channel { Id = "1", Name = "One" });
            channels.GetChannelListForPlugin("b").Add(new PluginTypes.Channels.Channel { Id = "2", Name = "Two" });
            channels.SaveToFile(Path.Combine(directory, "channels.xml"));
            ChannelManager read = ChannelManager.LoadFromFile(Path.Combine(directory, "channels.xml"));
            Assert.Equal("One", read.GetChannelListForPlugin("a")[0].ToString());
            Assert.Equal("2", read.GetChannelListForPlugin("b")[0].Id);
            // A plugin id with no channels gives an empty list, not null.
            Assert.Empty(read.GetChannelListForPlugin("c"));

            string passwordFile = Path.Combine(directory, "password.enc");
            var passwords = new PasswordManager();
            passwords.Password = "secret";
            passwords.SaveToFile(passwordFile);
            // The saved password must not appear as plain text. Saving a null password removes the
            // file.
            Assert.DoesNotContain("secret", File.ReadAllText(passwordFile));
            var readPasswords = new PasswordManager();
            readPasswords.LoadFromFile(passwordFile);
            Assert.Equal("secret", readPasswords.Password);
            passwords.Password = null;
            passwords.SaveToFile(passwordFile);
            Assert.False(File.Exists(passwordFile));
        }

        [Fact]
        public void NewestLogEntryAcrossProcesses()
        {
            string directory = NewDirectory();
            // Two managers on one folder stand for the capture process and the main window. The
            // window must see the entry that the capture adds.
            var capture = new LogManager(directory);
            var window = new LogManager(directory);
            Assert.Null(window.GetNewestEntry());

            window.AddEntry("first");
            // The pause keeps the two entries' times apart, so exactly one is the newest.
            System.Threading.Thread.Sleep(20);
            capture.AddEntry("second\nline two");

            Entry newest = window.GetNewestEntry();
            Assert.Equal("second\nline two", newest.Message);
            Assert.Equal(2, window.Entries.Count);
            // With two entries, Entries[1] being older than the newest means the list holds the
            // newest entry first.
            Assert.True(newest.DateTime > window.Entries[1].DateTime);
        }

        [Fact]
        public void PluginDiscovery()
        {
            string directory = NewDirectory();
            string pluginFile = Path.Combine(OutputDirectory, "testplugins", "TestPlugin.dll");
            // The plugin is copied into an empty folder, so it is the only one found.
            File.Copy(pluginFile, Path.Combine(directory, "TestPlugin.dll"));

            var manager = new PluginManager(directory);
            manager.LoadPlugins();
            Assert.Single(manager.CaptureApplicationPlugins);
            Assert.Empty(manager.ChannelImporterPlugins);
            Plugin<PluginTypes.CaptureApplications.ICaptureApplication> plugin = manager.CaptureApplicationPlugins["test-capture"];
            Assert.Equal("Test capture", plugin.ToString());
            Assert.Equal(PluginType.CaptureApplications, plugin.GetPluginInformation().PluginType);
            Assert.Equal("test", plugin.Load().GetCaptureFileExtension(null));

            // Loading for an id that no plugin has is expected to leave the list empty, dropping
            // test-capture from the previous load.
            manager.LoadPlugins("another");
            Assert.Empty(manager.CaptureApplicationPlugins);

            // A folder that does not exist yields no plugins and no exception.
            var missing = new PluginManager(Path.Combine(directory, "missing"));
            missing.LoadPlugins();
            Assert.Empty(missing.CaptureApplicationPlugins);
        }
    }
}
