/*
 * Holds the task configuration string for the capture action, taken from the argument right after
 * the action option. Fewer than two arguments throw ArgumentException.
 */
using System;

namespace VDRNET.GUI.Commandline
{
    public class CaptureArguments
    {
        string _taskConfigurationString;

        public string TaskConfigurationString
        {
            get { return _taskConfigurationString; }
        }

        public CaptureArguments(string[] args)
        {
            if (args.Length < 2)
            {
                throw new ArgumentException("args must have a minimal length of 2.", "args");
            }

            _taskConfigurationString = args[1];
        }
    }
}
