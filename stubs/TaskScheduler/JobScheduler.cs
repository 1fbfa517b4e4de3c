// Stand-in for the Windows Task Scheduler and its library, which do not exist here. It keeps
// each scheduled job as an XML file in a folder: VDRNET_TASKS_DIR when that environment variable
// is set, else "TaskScheduler" in the user's application data. It starts no job: the stored
// command line (Program followed by Arguments) is what a user runs to start one.
using System;
using System.IO;
using System.Xml.Serialization;

namespace TaskScheduler
{
    public enum JobStatus
    {
        Waiting,
        Running,
        Disabled,
        Finished
    }

    /// <summary>
    /// The scheduled jobs of this host.
    /// </summary>
    public class JobScheduler
    {
        private const string EXTENSION = ".job";
        private readonly string _folder;

        public JobScheduler()
        {
            _folder = Environment.GetEnvironmentVariable("VDRNET_TASKS_DIR");
            if (String.IsNullOrEmpty(_folder))
            {
                _folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaskScheduler");
            }
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Jobs run under an account with a password, as on Windows NT based hosts.
        /// </summary>
        public bool NeedAccount
        {
            get { return true; }
        }

        /// <summary>
        /// Like Windows' default policy, an account without a password is refused.
        /// </summary>
        public bool AcceptEmptyPassword
        {
            get { return false; }
        }

        public string[] GetJobNames()
        {
            string[] files = Directory.GetFiles(_folder, "*" + EXTENSION);
            for (int i = 0; i < files.Length; i++)
            {
                files[i] = Path.GetFileNameWithoutExtension(files[i]);
            }
            return files;
        }

        /// <summary>
        /// The stored job; null when there is none of that name.
        /// </summary>
        public ScheduledJob OpenJob(string name)
        {
            string path = GetPath(name);
            if (!File.Exists(path))
            {
                return null;
            }
            ScheduledJob job;
            using (Stream stream = File.OpenRead(path))
            {
                job = (ScheduledJob)new XmlSerializer(typeof(ScheduledJob)).Deserialize(stream);
            }
            job.Path = path;
            return job;
        }

        /// <summary>
        /// A new job that replaces any of the same name once saved.
        /// </summary>
        public ScheduledJob CreateJob(string name)
        {
            return new ScheduledJob { Path = GetPath(name) };
        }

        public void DeleteJob(string name)
        {
            File.Delete(GetPath(name));
        }

        private string GetPath(string name)
        {
            return System.IO.Path.Combine(_folder, name + EXTENSION);
        }
    }

    public class ScheduledJob
    {
        [XmlIgnore]
        public string Path { get; set; }
        public string Program { get; set; }
        public string Arguments { get; set; }
        public DateTime? RunOnceTrigger { get; set; }
        public bool Enabled { get; set; }
        public bool WakeToRun { get; set; }
        public bool RunOnlyIfLoggedOn { get; set; }
        public bool DeleteWhenDone { get; set; }
        public string AccountName { get; set; }

        /// <summary>
        /// Only the account name is kept; the stand-in never needs the password.
        /// </summary>
        public void SetAccount(string accountName, string password)
        {
            AccountName = accountName;
        }

        /// <summary>
        /// From the flags and the trigger; the stand-in runs no job.
        /// </summary>
        [XmlIgnore]
        public JobStatus Status
        {
            get
            {
                if (!Enabled)
                {
                    return JobStatus.Disabled;
                }
                if (!RunOnceTrigger.HasValue || RunOnceTrigger.Value <= DateTime.Now)
                {
                    return JobStatus.Finished;
                }
                return JobStatus.Waiting;
            }
        }

        public void Save()
        {
            using (Stream stream = File.Create(Path))
            {
                new XmlSerializer(typeof(ScheduledJob)).Serialize(stream, this);
            }
        }
    }
}
