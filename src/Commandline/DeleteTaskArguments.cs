/*
 * Takes the name of the task to delete from the argument that follows the action option. Fewer
 * than two arguments throw ArgumentException.
 */
using System;

namespace VDRNET.GUI.Commandline
{
    public class DeleteTaskArguments
    {
        private string _taskName;

        public string TaskName
        {
            get { return _taskName; }
        }

        public DeleteTaskArguments(string[] args)
        {
            if (args.Length < 2)
            {
                throw new ArgumentException("args must have a minimal length of 2.", "args");
            }

            _taskName = args[1];
        }
    }
}
