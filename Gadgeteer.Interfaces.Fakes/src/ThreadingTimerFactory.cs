namespace Gadgeteer.Interfaces.Fakes
{
    using System;
    using System.Threading;

    #region Using

    using TimerBehavior = Timed.TimerBehavior;

    #endregion

    /// <summary>
    /// A test factory for timers.
    /// </summary>
    public class ThreadingTimerFactory : Gadgeteer.Interfaces.Timed.TimerFactoryBase, Gadgeteer.Interfaces.Timed.ITimerFactory
    {
        /// <summary>
        /// Create a timer.
        /// </summary>
        /// <param name="dueIn">The time until the timer becomes due.</param>
        /// <param name="interval">The interval between timer ticks.</param>
        /// <param name="behavior">Whether the timer is periodic or a one shot timer.</param>
        /// <returns>A device timer.</returns>
        public override ITimer Create(TimeSpan dueIn, TimeSpan interval, TimerBehavior behavior)
        {
            // The timer is created stopped; Start must be called before it ticks.
            return new TimerWrapper(dueIn, interval, behavior);
        }

        #region TimerWrapper

        /// <summary>
        /// A wrapper for System.Threading.Timer.
        /// </summary>
        private class TimerWrapper : ITimer
        {
            #region Private
            private Timer timer;
            private TimeSpan _dueIn;
            private TimeSpan _interval;
            #endregion

            /// <summary>
            /// Create an instance of the TimerWrapper class.
            /// </summary>
            /// <param name="dueIn">The time until the timer becomes due.</param>
            /// <param name="interval">The interval between timer ticks.</param>
            /// <param name="behavior">Whether the timer is periodic or a one shot timer.</param>
            public TimerWrapper(TimeSpan dueIn, TimeSpan interval, TimerBehavior behavior)
            {
                // Behavior is set first, then Interval and DueIn. Their setters call AdjustTimer,
                // which does nothing yet because no timer exists.
                this.Behavior = behavior;
                this.Interval = interval;
                this.DueIn = dueIn;
            }

            /// <summary>
            /// Gets or sets whether this timer is periodic or a one shot timer.
            /// </summary>
            public TimerBehavior Behavior
            {
                get;
                private set;
            }

            /// <summary>
            /// Gets or sets the time until the timer becomes due.
            /// </summary>
            public TimeSpan DueIn
            {
                get
                {
                    return this._dueIn;
                }

                set
                {
                    // Setting an equal value skips AdjustTimer, so it does not restart the
                    // countdown.
                    if (this._dueIn != value)
                    {
                        this._dueIn = value;
                        this.AdjustTimer();
                    }
                }
            }

            /// <summary>
            /// Gets or sets the interval between timer ticks.
            /// </summary>
            public TimeSpan Interval
            {
                get
                {
                    return this._interval;
                }

                set
                {
                    if (this._interval != value)
                    {
                        this._interval = value;
                        this.AdjustTimer();
                    }
                }
            }

            /// <summary>
            /// Adjust the timer.
            /// </summary>
            private void AdjustTimer()
            {
                if (this.timer != null)
                {
                    // Change restarts the countdown from now using the current DueIn and Interval.
                    this.timer.Change(this.DueIn, this.Interval);
                }
            }

            /// <summary>
            /// Gets a value indicating whether the timer is running.
            /// </summary>
            public bool IsRunning
            {
                get
                {
                    return this.timer != null;
                }
            }

            /// <summary>
            /// Restart the timer with the <see cref="DueIn"/> and <see cref="Interval"/> specified.
            /// </summary>
            public void Restart()
            {
                // A stopped one-shot timer starts at once; a running timer restarts its countdown.
                if (this.timer == null && this.Behavior == TimerBehavior.RunOnce)
                {
                    this.Start();
                }
                else
                {
                    this.AdjustTimer();
                }
            }

            /// <summary>
            /// Starts the timer with the <see cref="DueIn"/> and <see cref="Interval"/> specified.
            /// </summary>
            public void Start()
            {
                if (this.timer != null)
                {
                    throw new InvalidOperationException("Timer already started");
                }

                // The callback runs on a thread-pool thread, so Tick handlers run off the caller's
                // thread.
                this.timer = new Timer(this.TickCallBack, null, this.DueIn, this.Interval);
            }

            /// <summary>
            /// Stop the timer.
            /// </summary>
            public void Stop()
            {
                if (this.timer != null)
                {
                    // The field is cleared before Dispose, so IsRunning reports false at once and
                    // Start may be called again.
                    var temp = this.timer;
                    this.timer = null;
                    temp.Dispose();
                }
            }

            /// <summary>
            /// Occurs when the timer ticks.
            /// </summary>
            public event Gadgeteer.Interfaces.Timed.TickEventHandler Tick;

            /// <summary>
            /// Called when the timer ticks.
            /// </summary>
            private void OnTick()
            {
                var handler = this.Tick;
                if (handler != null)
                {
                    handler(this);
                }
            }

            /// <summary>
            /// Occurs when the timer ticks via the system timer.
            /// </summary>
            /// <param name="state">The state for the callback.</param>
            private void TickCallBack(object state)
            {
                switch (this.Behavior)
                {
                    case TimerBehavior.RunContinuously:
                        this.OnTick();
                        break;
                    case TimerBehavior.RunOnce:
                    // A one-shot timer is stopped before the handler runs, so the handler may call
                    // Start to arm it again.
                    default:
                        this.Stop();
                        this.OnTick();
                        break;
                }
            }

            #region IDisposable Members

            private bool disposed = false;

            /// <summary>
            /// Disposes resources associated with this instance of
            /// Gadgeteer.Interfaces.Fakes.ThreadingTimerFactory.TimerWrapper.
            /// </summary>
            public void Dispose(bool disposing)
            {
                if (!this.disposed)
                {
                    if (disposing)
                    {
                        // Dispose of your owned managed resources.
                        if (this.timer != null)
                        {
                            // The field is not cleared here, so IsRunning still reports true after
                            // Dispose.
                            this.timer.Dispose();
                        }
                    }
                }
            }

            /// <summary>
            /// Disposes resources associated with this instance of
            /// Gadgeteer.Interfaces.Fakes.ThreadingTimerFactory.TimerWrapper.
            /// </summary>
            public void Dispose()
            {
                this.Dispose(true);

                // Take yourself off of the finalization queue
                // to prevent finalization code for this object
                // from executing a second time.
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        #endregion
    }
}
