namespace VDRNET.Core.Tasks
{
    /// <summary>
    /// State of a task in the scheduler.
    /// </summary>
    public enum TaskState
    {
        Disabled = 0,
        NotScheduled = 1,
        Running = 2,
        Scheduled = 3
    }
}
