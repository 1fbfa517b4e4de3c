// Stand-in for the Windows power control library (shutdown, restart, standby, hibernate, log
// off), which does not exist here. It records the request instead of carrying it out: a line on
// the console and, when the environment variable VDRNET_POWER_LOG names a file, a line there.
using System;
using System.IO;

namespace WindowsPower
{
    public enum ExitAction
    {
        Shutdown,
        Restart,
        Standby,
        Hibernate,
        LogOffUser
    }

    public static class PowerControl
    {
        public static void Exit(ExitAction action)
        {
            string line = String.Format("{0:s} exit system: {1}", DateTime.Now, action);
            Console.WriteLine(line);
            string log = Environment.GetEnvironmentVariable("VDRNET_POWER_LOG");
            if (!String.IsNullOrEmpty(log))
            {
                File.AppendAllText(log, line + Environment.NewLine);
            }
        }
    }
}
