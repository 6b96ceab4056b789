/*
 * Routes every timer creation overload to one abstract Create taking a due time, an interval and a
 * behavior, so a subclass supplies only that one.
 */
using System;

namespace Gadgeteer.Interfaces.Timed
{
    public abstract class TimerFactoryBase
    {
        /// <summary>
        /// Used by the overloads that take no behavior.
        /// </summary>
        private const TimerBehavior defaultBehaviour = TimerBehavior.RunContinuously;
        public abstract ITimer Create(TimeSpan dueIn, TimeSpan interval, TimerBehavior behavior);

        protected static TimeSpan TimeSpanFromMilliseconds(int miliseconds)
        {
            // Milliseconds become the TimeSpan's milliseconds part, so 1500 gives 1.5 seconds.
            return new TimeSpan(0, 0, 0, 0, miliseconds);
        }


        public ITimer Create(int dueIn, int intervalMiliseconds, TimerBehavior behavior)
        {
            return Create(TimeSpanFromMilliseconds(dueIn), TimeSpanFromMilliseconds(intervalMiliseconds), behavior);
        }
        /// <summary>
        /// Integer-only overloads pass the interval as the due time as well.
        /// </summary>
        public ITimer Create(int intervalMiliseconds, TimerBehavior behavior) { return Create(TimeSpanFromMilliseconds(intervalMiliseconds), TimeSpanFromMilliseconds(intervalMiliseconds), behavior); }
        /// <summary>
        /// TimeSpan-only overloads pass a zero due time instead.
        /// </summary>
        public ITimer Create(TimeSpan interval, TimerBehavior behavior) { return Create(TimeSpan.Zero, interval, behavior); }
        public ITimer Create(int intervalMiliseconds) { return Create(TimeSpanFromMilliseconds(intervalMiliseconds), TimeSpanFromMilliseconds(intervalMiliseconds), defaultBehaviour); }
        public ITimer Create(TimeSpan interval) { return Create(TimeSpan.Zero, interval, defaultBehaviour); }
    }
}
