using System;
using System.Threading;

namespace Gadgeteer.Interfaces.Fakes.Framework
{
    public class DelayedAction : ThreadAction
    {
        /// <summary>
        /// Holds at most one pending action; a non-null value means the worker still has work to
        /// run.
        /// </summary>
        private DelayedActionAct action;
        private DateTime actUntil = DateTime.MinValue;

        protected DelayedAction(string threadName)
            : base(threadName)
        {
            Start();
        }

        protected override bool ActionRequired()
        {
            return (this.action != null);
        }

        protected override void Act()
        {
            // Before actUntil the action stays pending, and the worker checks again on its next
            // pass.
            if (DateTime.Now > actUntil)
            {
                DelayedActionAct act = action;
                // Cleared before the call so an action that queues another one does not wait on
                // itself.
                this.action = null;
                act();
            }
        }

        public delegate void DelayedActionAct();

        protected void ExecuteAsDelayed(DelayedActionAct act, TimeSpan delay)
        {
            // Blocks the caller until the previous action has been taken, so queued actions run
            // one at a time and in order; callers queue one at a time.
            lock (this)
            {
                while (this.action != null)
                {
                    Thread.Sleep(10);
                }
                actUntil = DateTime.Now.Add(delay);
                this.action = act;
            }
        }
    }
}
