/*
 * Holds a recording task's settings, the time span its run covers, and a text form that fits in
 * one command-line argument. GetNextRuntime moves the trigger time back by pre-recording and
 * wakeup delay, and CalculateTotalRuntime gives the run's length from that moment, so together
 * they bound one run. ToConfigurationString writes every setting except Id and State, and
 * FromConfigurationString reads that text back into a new Task.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VDRNET.Core.ExitSystem;
using VDRNET.Core.Triggers;

namespace VDRNET.Core.Tasks
{
    /// <summary>
    /// A recording task. All times are in seconds.
    /// </summary>
    public class Task
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ChannelId { get; set; }
        public string ProfileId { get; set; }
        public string CaptureApplicationPluginId { get; set; }
        public string FileName { get; set; }
        public bool AutogenerateFileName { get; set; }
        public Trigger Trigger { get; set; }
        public int WakeupDelay { get; set; }
        public int PreRecording { get; set; }
        public int Duration { get; set; }
        public int PostRecording { get; set; }
        public bool WakeupSystem { get; set; }
        public bool RunOnlyIfLoggedOn { get; set; }
        public ExitSystemMode ExitSystem { get; set; }
        public bool DeleteWhenDone { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Set by the scheduler when it loads the task; not part of the configuration string.
        /// </summary>
        public TaskState State { get; set; }

        /// <summary>
        /// Wakeup delay, pre-recording, duration and post-recording together.
        /// </summary>
        public int CalculateTotalRuntime()
        {
            // Example: delay 60, pre-recording 120, duration 3600 and post-recording 300 give 4080
            // seconds.
            return WakeupDelay + PreRecording + Duration + PostRecording;
        }

        /// <summary>
        /// When the scheduler starts the run: the trigger's time less pre-recording and wakeup
        /// delay. Null without a trigger or when that moment has passed.
        /// </summary>
        public DateTime? GetNextRuntime()
        {
            if (Trigger == null)
            {
                return null;
            }
            // Example: a trigger at 20:00:00 with pre-recording 120 and wakeup delay 60 gives
            // 19:57:00.
            DateTime runtime = Trigger.DateTime.AddSeconds(-(PreRecording + WakeupDelay));
            // Because the comparison is <=, a runtime equal to the current moment already counts
            // as passed.
            if (runtime <= DateTime.Now)
            {
                return null;
            }
            return runtime;
        }

        /// <summary>
        /// Writes the task (without Id and State) as escaped key=value pairs joined by '&amp;', so
        /// that it is one command-line argument without spaces.
        /// </summary>
        public string ToConfigurationString()
        {
            var values = new Dictionary<string, string>();
            values["name"] = Name;
            values["channel"] = ChannelId;
            values["profile"] = ProfileId;
            values["plugin"] = CaptureApplicationPluginId;
            values["file"] = FileName;
            values["autofile"] = AutogenerateFileName.ToString();
            // The "s" pattern with the invariant culture writes yyyy-MM-ddTHH:mm:ss, so fractions
            // of a second and the time zone are dropped.
            values["once"] = Trigger == null ? null : Trigger.DateTime.ToString("s", CultureInfo.InvariantCulture);
            values["wakeupdelay"] = WakeupDelay.ToString(CultureInfo.InvariantCulture);
            values["prerecording"] = PreRecording.ToString(CultureInfo.InvariantCulture);
            values["duration"] = Duration.ToString(CultureInfo.InvariantCulture);
            values["postrecording"] = PostRecording.ToString(CultureInfo.InvariantCulture);
            values["wakeupsystem"] = WakeupSystem.ToString();
            values["loggedon"] = RunOnlyIfLoggedOn.ToString();
            // The enum is written by its name, such as "Standby", which Enum.Parse reads back.
            values["exitsystem"] = ExitSystem.ToString();
            values["deletewhendone"] = DeleteWhenDone.ToString();
            values["enabled"] = Enabled.ToString();

            var pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                // A null value is left out and reads back as null.
                if (pair.Value != null)
                {
                    // EscapeDataString percent-encodes '&', '=' and spaces, so the separators
                    // never appear inside a value, e.g. name "A & B" is written as
                    // name=A%20%26%20B.
                    pairs.Add(pair.Key + "=" + Uri.EscapeDataString(pair.Value));
                }
            }
            return String.Join("&", pairs.ToArray());
        }

        /// <summary>
        /// Reads a task written by <see cref="ToConfigurationString"/>.
        /// </summary>
        public static Task FromConfigurationString(string configuration)
        {
            var values = new Dictionary<string, string>();
            // Splitting on '&' and '=' is reliable only because every value was escaped when it
            // was written; a pair without '=' throws when keyValue[1] is read.
            foreach (string pair in configuration.Split('&'))
            {
                string[] keyValue = pair.Split('=');
                values[keyValue[0]] = Uri.UnescapeDataString(keyValue[1]);
            }

            var task = new Task();
            // For a missing key, TryGetValue leaves the out variable null, so the optional string
            // fields stay null.
            values.TryGetValue("name", out string name);
            values.TryGetValue("channel", out string channelId);
            values.TryGetValue("profile", out string profileId);
            values.TryGetValue("plugin", out string pluginId);
            values.TryGetValue("file", out string fileName);
            task.Name = name;
            task.ChannelId = channelId;
            task.ProfileId = profileId;
            task.CaptureApplicationPluginId = pluginId;
            task.FileName = fileName;
            // Required keys use the indexer, which throws KeyNotFoundException when the key is
            // absent; Boolean.Parse accepts "True" and "False" as bool.ToString writes them.
            task.AutogenerateFileName = Boolean.Parse(values["autofile"]);
            // The trigger is created only when the key is present, so a task saved without a
            // trigger reads back with none.
            if (values.TryGetValue("once", out string once))
            {
                // ParseExact gives a DateTime of kind Unspecified, which GetNextRuntime compares
                // with local time.
                task.Trigger = new RunOnceTrigger(DateTime.ParseExact(once, "s", CultureInfo.InvariantCulture));
            }
            task.WakeupDelay = Int32.Parse(values["wakeupdelay"], CultureInfo.InvariantCulture);
            task.PreRecording = Int32.Parse(values["prerecording"], CultureInfo.InvariantCulture);
            task.Duration = Int32.Parse(values["duration"], CultureInfo.InvariantCulture);
            task.PostRecording = Int32.Parse(values["postrecording"], CultureInfo.InvariantCulture);
            task.WakeupSystem = Boolean.Parse(values["wakeupsystem"]);
            task.RunOnlyIfLoggedOn = Boolean.Parse(values["loggedon"]);
            task.ExitSystem = (ExitSystemMode)Enum.Parse(typeof(ExitSystemMode), values["exitsystem"]);
            task.DeleteWhenDone = Boolean.Parse(values["deletewhendone"]);
            task.Enabled = Boolean.Parse(values["enabled"]);
            return task;
        }
    }
}
