/*
 * Maps the first command-line argument to an Action and builds the matching argument object,
 * refusing to build one for a different action.
 */
using System;

namespace VDRNET.GUI.Commandline
{
    public static class CommandlineScanner
    {
        public static Action GetAction(string[] args)
        {
            // No arguments means a plain start with no action, while an unrecognised first
            // argument gives Action.Invalid instead.
            if (args.Length == 0)
            {
                return Action.None;
            }

            // Only args[0] is inspected here. The words -c and -d are actions in this position and
            // mean channel and duration only later inside add-task arguments, so they do not
            // clash.
            switch (args[0])
            {
                case "-c":
                case "--capture":
                    return Action.Capture;
                case "-a":
                case "--addtask":
                    return Action.AddTask;
                case "-d":
                case "--deletetask":
                    return Action.DeleteTask;
            }

            return Action.Invalid;
        }

        public static CaptureArguments GetCaptureArguments(string[] args)
        {
            // Each Get...Arguments method checks the action again first. Passing arguments for
            // another action throws ArgumentException before any parsing.
            if (GetAction(args) != Action.Capture)
            {
                throw new ArgumentException("Commandline action isn't capture", "args");
            }

            return new CaptureArguments(args);
        }

        public static AddTaskArguments GetAddTaskArguments(string[] args)
        {
            if (GetAction(args) != Action.AddTask)
            {
                throw new ArgumentException("Commandline action isn't add task", "args");
            }
            return new AddTaskArguments(args);
        }

        public static DeleteTaskArguments GetDeleteTaskArguments(string[] args)
        {
            if (GetAction(args) != Action.DeleteTask)
            {
                throw new ArgumentException("Commandline action isn't delete task", "args");
            }

            return new DeleteTaskArguments(args);
        }
    }
}
