/*
 * Names the task properties a column can show. The values are set explicitly and run without gaps
 * from 0 through 12.
 */
namespace VDRNET.GUI.Columns
{
    public enum ColumnType
    {
        TaskName = 0,
        TaskChannel = 1,
        TaskProfile = 2,
        TaskCaptureApplicationPlugin = 3,
        TaskFileName = 4,
        TaskDuration = 5,
        TaskTotalRuntime = 6,
        TaskWakeupDelay = 7,
        TaskPreRecording = 8,
        TaskPostRecording = 9,
        TaskExitSystem = 10,
        TaskNextRuntime = 11,
        TaskEnd = 12

    }
}
