using System;

namespace VDRNET.GUI.Commandline
{
    /// <summary>
    /// Provides possible actions which will be launched by signalized
    /// commandline parameter.
    /// </summary>
    public enum Action
    {
        /// <summary>
        /// No action should be launched.
        /// </summary>
        None = 0,

        /// <summary>
        /// Capturing should be launched.
        /// </summary>
        Capture = 1,

        /// <summary>
        /// A task should be added.
        /// </summary>
        AddTask = 2,

        /// <summary>
        /// A usertask should be deleted.
        /// </summary>
        DeleteTask = 3,

        /// <summary>
        /// The passed commandline parameter was invalid.
        /// </summary>
        Invalid = 4,

    }
}
