/*
 * Drives CaptureManager end to end with the stub recorder plugins taken from the test output's
 * plugins folder. Start hooks the manager's finish, abort, countdown and exception events so that
 * each one appends a name to _events, and End also sets _ended. Each test waits on _ended with a
 * timeout and then compares the whole event list. The power control stub logs exit requests to the
 * file named by VDRNET_POWER_LOG, so that file shows whether the system would have exited. xUnit
 * builds a new instance for each test, so the folder, the settings and the event list start fresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using VDRNET.Core.Capture;
using VDRNET.Core.ExitSystem;
using VDRNET.Core.Plugins;
using VDRNET.Core.Settings;
using VDRNET.Core.Tasks;
using Xunit;

namespace VDRNET.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// A fresh temporary folder for each test instance, so one test's recordings and power log
        /// never meet another's.
        /// </summary>
        private readonly string _directory = CoreTests.NewDirectory();
        private readonly string _powerLog;
        private readonly Settings _settings = new Settings();
        private readonly List<string> _events = new List<string>();
        /// <summary>
        /// Set by End. A test that runs a second capture resets it first, or WaitOne would return
        /// at once.
        /// </summary>
        private readonly ManualResetEvent _ended = new ManualResetEvent(false);

        public CaptureTests()
        {
            _powerLog = Path.Combine(_directory, "power.log");
            // The power control stub writes this file only when an exit is requested, so its
            // absence shows that no exit took place.
            Environment.SetEnvironmentVariable("VDRNET_POWER_LOG", _powerLog);
        }

        private static Task NewCapture(string pluginId)
        {
            var task = new Task();
            task.Name = "Film night/day";
            task.CaptureApplicationPluginId = pluginId;
            task.ChannelId = "7";
            // Duration plus post-recording gives the three seconds that RecordsThenExitsSystem
            // expects to pass at least, so these values are seconds.
            task.Duration = 2;
            task.PostRecording = 1;
            task.ExitSystem = ExitSystemMode.Hibernate;
            return task;
        }

        /// <summary>
        /// Starts the capture as CaptureForm does; the countdown handler stands for the dialog.
        /// </summary>
        private CaptureManager Start(Task task, Action<CaptureManager> countdown)
        {
            var pluginManager = new PluginManager(Path.Combine(CoreTests.OutputDirectory, "plugins"));
            pluginManager.LoadPlugins(task.CaptureApplicationPluginId);
            var manager = new CaptureManager(pluginManager, _settings);
            manager.ExitSystem = task.ExitSystem;
            manager.CaptureFinished += (sender, e) => End("finished");
            manager.CaptureAborted += (sender, e) => End("aborted");
            manager.SystemExitCountdownStarted += (sender, e) =>
            {
                _events.Add("countdown " + e.Countdown);
                // Runs inside the countdown event, so a handler that aborts here cancels the
                // system exit, as the second half of AbortDuringRecordingAndCountdown expects.
                countdown(manager);
            };
            manager.ExceptionThrown += (sender, e) => _events.Add(e.Exception.GetType().Name);
            manager.StartCapture(task);
            return manager;
        }

        private void End(string name)
        {
            _events.Add(name);
            _ended.Set();
        }

        [Fact]
        public void RecordsThenExitsSystem()
        {
            Task task = NewCapture("stub-simple-recorder");
            task.AutogenerateFileName = true;
            _settings.DefaultOutputDirectory = _directory;
            DateTime started = DateTime.Now;

            Start(task, manager => { });
            Assert.True(_ended.WaitOne(10000));

            Assert.True(DateTime.Now - started >= TimeSpan.FromSeconds(3));
            Assert.Equal(new[] { "countdown 30", "finished" }, _events);
            string[] recorded = File.ReadAllLines(Path.Combine(_directory, "Film night_day.mpg"));
            Assert.True(recorded.Length >= 3);
            Assert.Contains("channel 7", recorded[0]);
            Assert.Contains("Hibernate", File.ReadAllText(_powerLog));
        }

        [Fact]
        public void ErrorsAbortTheCapture()
        {
            // No plugin has the id "missing", so the failure is reported through ExceptionThrown
            // before CaptureAborted.
            Start(NewCapture("missing"), manager => { });
            Assert.True(_ended.WaitOne(5000));
            Assert.Equal(new[] { "CaptureApplicationPluginNotFoundException", "aborted" }, _events);

            _events.Clear();
            _ended.Reset();
            Task task = NewCapture("stub-simple-recorder");
            task.AutogenerateFileName = true;
            Start(task, manager => { });
            Assert.True(_ended.WaitOne(5000));
            Assert.Equal(new[] { "DefaultOutputDirectoryNotSetException", "aborted" }, _events);
        }

        [Fact]
        public void AbortDuringRecordingAndCountdown()
        {
            Task task = NewCapture("stub-profile-recorder");
            task.FileName = Path.Combine(_directory, "aborted.ts");
            // Sixty keeps the recording running when the abort comes half a second later, so no
            // countdown is reported.
            task.Duration = 60;
            CaptureManager recording = Start(task, manager => { });
            Thread.Sleep(500);
            recording.AbortCapture();
            Assert.True(_ended.WaitOne(5000));
            Assert.Equal(new[] { "aborted" }, _events);
            Assert.True(File.Exists(task.FileName));

            _events.Clear();
            _ended.Reset();
            task.Duration = 1;
            task.PostRecording = 0;
            Start(task, manager => manager.AbortCapture());
            Assert.True(_ended.WaitOne(5000));
            Assert.Equal(new[] { "countdown 30", "aborted" }, _events);
            // Neither abort wrote the power log.
            Assert.False(File.Exists(_powerLog));
        }
    }
}
