using System;

namespace VDRNET.Core.Triggers
{
    /// <summary>
    /// When a task records.
    /// </summary>
    public abstract class Trigger
    {
        public DateTime DateTime { get; private set; }

        protected Trigger(DateTime dateTime)
        {
            DateTime = dateTime;
        }
    }

    /// <summary>
    /// Records once at the given time.
    /// </summary>
    public class RunOnceTrigger : Trigger
    {
        public RunOnceTrigger(DateTime dateTime) : base(dateTime)
        {
        }
    }
}
