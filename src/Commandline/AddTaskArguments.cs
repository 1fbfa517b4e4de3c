/*
 * Parses the options of an add-task command line into nullable fields, one per task setting. Each
 * field stays null when its option is absent, so an unset value can be told apart from a given
 * one. The constructor runs the parser at once, and afterwards only FileName and
 * AutoGenerateFileName can be changed. Options are matched by exact string, value options read the
 * following argument, and options given in minutes are stored multiplied by 60.
 */
using System;
using System.Threading;

namespace VDRNET.GUI.Commandline
{
    public class AddTaskArguments
    {
        string _taskName;
        string _channelId;
        /// <summary>
        /// Null until -s or -sf appears; whichever of them comes later on the line overwrites the
        /// other.
        /// </summary>
        DateTime? _start;
        /// <summary>
        /// Stored in seconds whether it was given with -d or with -dm.
        /// </summary>
        int? _duration;
        string _fileName;
        /// <summary>
        /// Three-state switch: null when neither -af nor -noaf appears, otherwise the value of the
        /// last one given. The other nullable flags follow the same rule.
        /// </summary>
        bool? _autoGenerateFileName;
        int? _wakeupDelay;
        int? _preRecording;
        int? _postRecording;
        bool? _wakeupSystem;
        bool? _deleteTaskWhenDone;
        bool? _taskEnabled;

        public string TaskName
        {
            get { return _taskName; }
        }

        public string ChannelId
        {
            get { return _channelId; }
        }

        public DateTime? Start
        {
            get { return _start; }
        }

        public int? Duration
        {
            get { return _duration; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public bool? AutoGenerateFileName
        {
            get { return _autoGenerateFileName; }
            set { _autoGenerateFileName = value; }
        }

        public int? WakeupDelay
        {
            get { return _wakeupDelay; }
        }

        public int? PreRecording
        {
            get { return _preRecording; }
        }

        public int? PostRecording
        {
            get { return _postRecording; }
        }

        public bool? WakeupSystem
        {
            get { return _wakeupSystem; }
        }

        public bool? DeleteTaskWhenDone
        {
            get { return _deleteTaskWhenDone; }
        }

        public bool? TaskEnabled
        {
            get { return _taskEnabled; }
        }

        public AddTaskArguments(string[] args)
        {
            ParseCommandlineArguments(args);
        }

        private void ParseCommandlineArguments(string[] args)
        {
            // An empty array is rejected. An array holding only the action word is accepted and
            // leaves every field null.
            if (args.Length == 0)
            {
                throw new ArgumentException("args must have a minimal length of 1.", "args");
            }

            // Scanning starts at index 1 because args[0] holds the action option that
            // CommandlineScanner checked. Arguments that match no case are skipped without error.
            for (int i = 1; i < args.Length; i++)
            {
                string argument = args[i];
                switch (argument)
                {
                    case "-n":
                    case "--name":
                        // The pre-increment consumes the value, so the loop does not read it again
                        // as an option. If the option is the last argument, indexing past the end
                        // throws IndexOutOfRangeException.
                        _taskName = args[++i];
                        break;
                    case "-c":
                    case "--channel":
                        _channelId = args[++i];
                        break;
                    case "-s":
                    case "--start":
                        _start = GetStart(args[++i]);
                        break;
                    case "-sf":
                    case "--startformat":
                        // Consumes the next two arguments in order: the date text first, then its
                        // exact format pattern, as in -sf 23:15 HH:mm.
                        _start = GetStart(args[++i], args[++i]);
                        break;
                    case "-d":
                    case "--duration":
                        // Int32.Parse throws FormatException for non-numeric text, and that
                        // exception ends construction.
                        _duration = Int32.Parse(args[++i]);
                        break;
                    case "-dm":
                    case "--durationminutes":
                        // Minute values are converted to seconds, so -dm 90 stores 5400. The same
                        // conversion applies to -wdm, -prrm and -porm.
                        _duration = Int32.Parse(args[++i]) * 60;
                        break;
                    case "-f":
                    case "--filename":
                        _fileName = args[++i];
                        break;
                    case "-af":
                    case "--autogeneratefilename":
                        _autoGenerateFileName = true;
                        break;
                    case "-noaf":
                    case "--noautogeneratefilename":
                        _autoGenerateFileName = false;
                        break;
                    case "-wd":
                    case "--wakeupdelay":
                        _wakeupDelay = Int32.Parse(args[++i]);
                        break;
                    case "-wdm":
                    case "--wakeupdelayminutes":
                        _wakeupDelay = Int32.Parse(args[++i]) * 60;
                        break;
                    case "-prr":
                    case "--prerecording":
                        _preRecording = Int32.Parse(args[++i]);
                        break;
                    case "-prrm":
                    case "--prerecordingminutes":
                        _preRecording = Int32.Parse(args[++i]) * 60;
                        break;
                    case "-por":
                    case "--postrecording":
                        _postRecording = Int32.Parse(args[++i]);
                        break;
                    case "-porm":
                    case "--postrecording in minutes":
                    case "--postrecordingminutes":
                        _postRecording = Int32.Parse(args[++i]) * 60;
                        break;
                    case "-ws":
                    case "--wakeupsystem":
                        _wakeupSystem = true;
                        break;
                    case "-nows":
                    case "--nowakeupsystem":
                        _wakeupSystem = false;
                        break;
                    case "-dwd":
                    case "--deletewhendone":
                        _deleteTaskWhenDone = true;
                        break;
                    case "-nodwd":
                    case "--nodeletewhendone":
                        _deleteTaskWhenDone = false;
                        break;
                    case "-e":
                    case "--enabled":
                        _taskEnabled = true;
                        break;
                    case "-noe":
                    case "--noenabled":
                    case "--disabled":
                        _taskEnabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Parses with the current culture's conventions, so the same text can give different dates
        /// on differently configured systems.
        /// </summary>
        private DateTime GetStart(string dateTime)
        {
            return DateTime.Parse(dateTime);
        }

        private DateTime GetStart(string dateTime, string format)
        {
            // The text must match the format exactly, and the current thread's culture supplies
            // month names and separators.
            return DateTime.ParseExact(dateTime, format, Thread.CurrentThread.CurrentCulture.DateTimeFormat);
        }
    }
}
