using System;

namespace Gadgeteer.Interfaces.Timed
{

    /// <summary>
    /// A factory for creating ITimer interfaces
    /// </summary>
    public interface ITimerFactory
    {
        /// <summary>
        /// Int arguments are milliseconds. Overloads without a due time or behavior leave those
        /// choices to the implementation.
        /// </summary>
        ITimer Create(int intervalMiliseconds);
        ITimer Create(int intervalMiliseconds, TimerBehavior behavior);
        ITimer Create(int dueIn, int intervalMiliseconds, TimerBehavior behavior);
        ITimer Create(TimeSpan interval);
        ITimer Create(TimeSpan interval, TimerBehavior behavior);
        ITimer Create(TimeSpan dueIn, TimeSpan interval, TimerBehavior behavior);
    }

    /// <summary>
    /// An method that handles a timer event
    /// </summary>
    /// <param name="timer">The timer calling back</param>
    public delegate void TickEventHandler(ITimer timer);
}
