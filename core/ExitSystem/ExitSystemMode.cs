namespace VDRNET.Core.ExitSystem
{
    /// <summary>
    /// What the system does after a capture. The order matches the TaskForm combo box items and
    /// the index stored in the settings.
    /// </summary>
    public enum ExitSystemMode
    {
        None = 0,
        Shutdown = 1,
        Restart = 2,
        Standby = 3,
        Hibernate = 4,
        LogOffUser = 5
    }
}
