using System;
using System.Collections.Generic;
using System.IO;

namespace VDRNET.Core.Log
{
    /// <summary>
    /// One log entry: when it was written and its message, which may span several lines.
    /// </summary>
    public class Entry
    {
        public DateTime DateTime { get; private set; }
        public string Message { get; private set; }

        public Entry(DateTime dateTime, string message)
        {
            DateTime = dateTime;
            Message = message;
        }
    }

    /// <summary>
    /// Keeps the error log in a directory, one file per entry named by its time, so that a
    /// capture run and the main window never write the same file.
    /// </summary>
    public class LogManager
    {
        private const string EXTENSION = ".log";
        private readonly string _directory;

        public LogManager(string directory)
        {
            _directory = directory;
        }

        public void AddEntry(string message)
        {
            string name = Path.Combine(_directory, DateTime.Now.Ticks + "_" + Guid.NewGuid().ToString("N"));
            // Written under another name first, so a reader never sees half an entry.
            File.WriteAllText(name + ".tmp", message);
            File.Move(name + ".tmp", name + EXTENSION);
        }

        /// <summary>
        /// All entries, newest first.
        /// </summary>
        public IList<Entry> Entries
        {
            get
            {
                var entries = new List<Entry>();
                foreach (string file in Directory.GetFiles(_directory, "*" + EXTENSION))
                {
                    long ticks = Int64.Parse(Path.GetFileName(file).Split('_')[0]);
                    entries.Add(new Entry(new DateTime(ticks, DateTimeKind.Local), File.ReadAllText(file)));
                }
                entries.Sort((a, b) => b.DateTime.CompareTo(a.DateTime));
                return entries;
            }
        }

        /// <summary>
        /// The newest entry; null when the log is empty.
        /// </summary>
        public Entry GetNewestEntry()
        {
            IList<Entry> entries = Entries;
            return entries.Count > 0 ? entries[0] : null;
        }
    }
}
