/*
 * Creates ITimer instances by building a Gadgeteer Timer and wrapping it. Create converts the
 * requested behaviour, builds the native timer from the interval alone, and hands it to a private
 * wrapper. The wrapper relays each native tick to its own subscribers, passing itself as the
 * sender. Start, Stop, Restart and the properties pass straight through to the native timer.
 */
using Gadgeteer.Interfaces.Timed;
using System;
using System.Text;

namespace Gadgeteer.Interfaces.GT
{
    public class TimerFactory : TimerFactoryBase, ITimerFactory
    {
        public override ITimer Create(TimeSpan dueIn, TimeSpan interval, TimerBehavior behavior)
        {
            // The native timer takes a single period, so a first tick due at a different time than
            // the repeat interval is refused; for example, dueIn 0 with an interval of 1 s throws.
            if (dueIn != interval)
                throw new NotSupportedException("Delays are not supported in NET.MF Timer, might be added by combining 2 timers later on (1: due by RunOnce timer, 2: create from 1.Tick");

            var timer = new Timer(interval, behavior.Convert());
            return new TimerWrapper(timer);
        }

        private class TimerWrapper : ITimer
        {
            private readonly Timer timer;

            public TimerWrapper(Timer timer)
            {
                this.timer = timer;
                timer.Tick += OnTick;
            }

            private void OnTick(Timer timer)
            {
                // Copying the delegate first means that an unsubscribe on another thread, between
                // the null check and the call, cannot leave a null to invoke.
                var action = _tick;

                if (action != null)
                    action(this);
            }

            #region Implementation of ITimer

            private TickEventHandler _tick;
            public event TickEventHandler Tick
            {
                add
                {
                    // Subscribing and unsubscribing lock the wrapper so that concurrent += and -=
                    // calls do not lose handlers.
                    lock (this)
                        _tick += value;
                }
                remove
                {
                    lock (this)
                        _tick -= value;
                }
            }
            public TimerBehavior Behavior { get { return timer.Behavior.Convert(); } }
            public TimeSpan Interval { get { return timer.Interval; } set { timer.Interval = value; } }
            public bool IsRunning { get { return timer.IsRunning; } }
            public void Restart()
            {
                timer.Restart();
            }
            public void Start()
            {
                timer.Start();
            }
            public void Stop()
            {
                timer.Stop();
            }

            #endregion
        }
    }
}
