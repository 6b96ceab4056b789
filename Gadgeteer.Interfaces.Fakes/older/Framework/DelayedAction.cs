/*
 * Holds at most one pending delegate plus the time after which it may run. The ThreadAction
 * worker, started in the constructor, picks it up. Callers queue work through ExecuteAsDelayed,
 * and the worker runs it in Act once the delay has passed.
 */
using System;
using System.Threading;

namespace Gadgeteer.Interfaces.Fakes.Framework
{
    public class DelayedAction : ThreadAction
    {
        private DelayedActionAct action;
        DateTime actUntil = DateTime.MinValue;

        protected DelayedAction(string threadName) : base(threadName)
        {
            // The worker starts here, before any derived constructor body runs.
            this.Start();    
        }

        protected override bool ActionRequired()
        {
            return action != null;
        }

        protected override void Act()
        {
            // Until the deadline passes, Act returns at once and the Run loop calls it again
            // without sleeping.
            if (DateTime.Now > actUntil)
            {
                var localAction = action;
                // The slot is cleared before invoking, so the delegate runs once, and a delegate
                // that itself calls ExecuteAsDelayed does not spin forever waiting on itself.
                action = null;
                localAction();
            }
        }

        protected void ExecuteAsDelayed(DelayedActionAct act, TimeSpan delay)
        {
            // Waits for any pending action to be taken before queuing another; never times out.
            // Callers queue one at a time.
            lock (this)
            {
                while (action != null)
                {
                    System.Threading.Thread.Sleep(10);
                }

                // For example, a 10 ms delay set at time T lets the action run at the first check
                // after T+10 ms.
                actUntil = DateTime.Now.Add(delay);
                action = act;
            }
        }

        public delegate void DelayedActionAct();
    }
}
