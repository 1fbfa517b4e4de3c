/*
 * Executes one capture task from start to end. StartCapture starts a background thread whose run
 * looks up the task's capture application plugin, picks the output file, waits the wakeup delay,
 * records for the pre-recording, duration and post-recording seconds, and can then exit the
 * system. AbortCapture and the run share one ManualResetEvent, which cuts every wait short. A run
 * normally ends by raising CaptureFinished or CaptureAborted. A failure raises ExceptionThrown and
 * then CaptureAborted.
 */
using System;
using System.IO;
using System.Threading;
using VDRNET.Core.ExitSystem;
using VDRNET.Core.Plugins;
using VDRNET.Core.Tasks;
using VDRNET.PluginTypes.CaptureApplications;
using WindowsPower;

namespace VDRNET.Core.Capture
{
    /// <summary>
    /// Runs one capture on a thread of its own: the wakeup delay, the recording, then the exit of
    /// the system. Events are raised on the synchronization context the manager was created on
    /// (the UI thread), and the run waits for each handler.
    /// </summary>
    public class CaptureManager
    {
        /// <summary>
        /// Seconds the user has to abort the exit of the system.
        /// </summary>
        private const int EXIT_SYSTEM_COUNTDOWN = 30;

        public class SystemExitCountdownStartedEventArgs : EventArgs
        {
            public int Countdown { get; private set; }

            public SystemExitCountdownStartedEventArgs(int countdown)
            {
                Countdown = countdown;
            }
        }

        public class ExceptionThrownEventArgs : EventArgs
        {
            public Exception Exception { get; private set; }

            public ExceptionThrownEventArgs(Exception exception)
            {
                Exception = exception;
            }
        }

        private readonly PluginManager _pluginManager;
        private readonly Settings.Settings _settings;
        private readonly SynchronizationContext _context;
        /// <summary>
        /// Nothing here resets this event. Once it is set, every later wait in this manager returns
        /// at once and each run reports CaptureAborted.
        /// </summary>
        private readonly ManualResetEvent _abort = new ManualResetEvent(false);

        public event EventHandler<EventArgs> CaptureFinished;
        public event EventHandler<EventArgs> CaptureAborted;
        public event EventHandler<SystemExitCountdownStartedEventArgs> SystemExitCountdownStarted;
        public event EventHandler<ExceptionThrownEventArgs> ExceptionThrown;

        public ExitSystemMode ExitSystem { get; set; }

        public CaptureManager(PluginManager pluginManager, Settings.Settings settings)
        {
            _pluginManager = pluginManager;
            _settings = settings;
            // With no current context, the base SynchronizationContext runs Send's delegate
            // directly on the calling thread. The handlers then run on the capture thread.
            _context = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        public void StartCapture(Task task)
        {
            var thread = new Thread(() => Run(task));
            // A background thread does not keep the process alive once all foreground threads have
            // ended.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Stops a recording or the countdown; the run then raises CaptureAborted.
        /// </summary>
        public void AbortCapture()
        {
            _abort.Set();
        }

        private void Run(Task task)
        {
            try
            {
                Plugin<ICaptureApplication> plugin;
                // TryGetValue throws on a null key. A task without a plugin id is therefore looked
                // up as the empty string and ends in CaptureApplicationPluginNotFoundException.
                if (!_pluginManager.CaptureApplicationPlugins.TryGetValue(task.CaptureApplicationPluginId ?? "", out plugin))
                {
                    throw new CaptureApplicationPluginNotFoundException();
                }
                ICaptureApplication application = plugin.Load();
                string fileName = task.AutogenerateFileName ? GenerateFileName(task, application) : task.FileName;

                // An abort during the wakeup delay skips the recording and goes straight to
                // raising CaptureAborted.
                if (Wait(task.WakeupDelay))
                {
                    application.StartCapture(task.ChannelId, task.ProfileId, fileName);
                    // For example, 60 pre-recording + 3600 duration + 120 post-recording waits
                    // 3780 seconds. If the capture is aborted meanwhile, the recording is still
                    // stopped but the system is not exited.
                    bool recorded = Wait(task.PreRecording + task.Duration + task.PostRecording);
                    application.StopCapture();
                    if (recorded && ExitSystem != ExitSystemMode.None)
                    {
                        Raise(SystemExitCountdownStarted, new SystemExitCountdownStartedEventArgs(EXIT_SYSTEM_COUNTDOWN));
                        // Raise uses Send, which returns only after the handlers have run. An
                        // abort made while a countdown handler runs therefore cancels the exit.
                        if (!_abort.WaitOne(0))
                        {
                            // Each mode is matched to an ExitAction member by its name, so
                            // Enum.Parse throws for a mode that has no member of the same name.
                            PowerControl.Exit((ExitAction)Enum.Parse(typeof(ExitAction), ExitSystem.ToString()));
                        }
                    }
                }
                Raise(_abort.WaitOne(0) ? CaptureAborted : CaptureFinished, EventArgs.Empty);
            }
            catch (Exception exception)
            {
                Raise(ExceptionThrown, new ExceptionThrownEventArgs(exception));
                Raise(CaptureAborted, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The task's name in the default output directory, with the plugin's extension.
        /// </summary>
        private string GenerateFileName(Task task, ICaptureApplication application)
        {
            if (String.IsNullOrEmpty(_settings.DefaultOutputDirectory))
            {
                throw new DefaultOutputDirectoryNotSetException();
            }
            string name = task.Name;
            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                // For example, the name "A/B" becomes "A_B". With the extension "mpg" the result
                // is "A_B.mpg" in the default output directory.
                name = name.Replace(invalid, '_');
            }
            string extension = application.GetCaptureFileExtension(task.ProfileId);
            if (!String.IsNullOrEmpty(extension))
            {
                name += "." + extension;
            }
            return Path.Combine(_settings.DefaultOutputDirectory, name);
        }

        /// <summary>
        /// Waits the seconds; false when the capture was aborted meanwhile.
        /// </summary>
        private bool Wait(int seconds)
        {
            return !_abort.WaitOne(TimeSpan.FromSeconds(seconds));
        }

        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler != null)
            {
                _context.Send(state => handler(this, e), null);
            }
        }
    }

    public class DefaultOutputDirectoryNotSetException : Exception
    {
    }

    public class CaptureApplicationPluginNotFoundException : Exception
    {
    }
}
