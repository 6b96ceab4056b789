using Gadgeteer.Interfaces.Timed;
using System;

namespace Gadgeteer.Interfaces
{
    /// <summary>
    /// A timing task that can execute after certain period of time
    /// </summary>
    public interface ITimer
    {
        /// <summary>
        /// Restarts a once off, stopped ITimer.
        /// Will start immediately at any restart (this is part of the contract).
        /// Restart has no effect if the ITimer is running behaviour is anything
        /// other than RunOnce.
        /// </summary>
        void Restart();
        /// <summary>
        /// Starts the ITimer
        /// </summary>
        void Start();

        /// <summary>
        /// Stops the ITimer
        /// </summary>
        void Stop();

        /// <summary>
        /// The behaviour of the object.
        /// </summary>
        TimerBehavior Behavior { get; }

        /// <summary>
        /// The interval the ITimer will execute. Setting a new interval will
        /// only have an effect when set pior to executing, or after completion
        /// in the case where the ITimer Behavior is set to RunOnce.
        /// </summary>
        TimeSpan Interval { get; set; }

        /// <summary>
        /// Indicates whether the ITimer is currently running 
        /// </summary>
        bool IsRunning { get; }

        /// <summary>
        /// An event that is fired when the ITimer elapses with the inteval
        /// provided in the constructor.
        /// </summary>
        event TickEventHandler Tick;
    }
}
