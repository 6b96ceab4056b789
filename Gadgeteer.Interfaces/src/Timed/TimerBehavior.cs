namespace Gadgeteer.Interfaces.Timed
{
    /// <summary>
    /// Describes the expected behavouir of an ITimer
    /// </summary>
    public enum TimerBehavior
    {
        /// <summary>
        /// Indicates the ITimer should only run once
        /// </summary>
        RunOnce,
        /// <summary>
        /// Indicates the ITimer should continue running until Stop is called
        /// </summary>
        RunContinuously
    }
}
