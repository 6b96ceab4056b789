/*
 * Base class for fakes that work on a dedicated background thread. Start creates and starts the
 * thread once. Run then polls ActionRequired and calls Act under a private lock, rechecking both
 * run and ActionRequired after taking the lock. Derived classes supply both checks and must call
 * Start, as DelayedAction does in its constructor. Disposal clears the run flag and aborts the
 * thread.
 */
using System.Threading;

namespace Gadgeteer.Interfaces.Fakes.Framework
{
    public abstract class ThreadAction : Disposable
    {
        private readonly string threadName;
        private bool run;
        private Thread thread;

        protected ThreadAction(string threadName)
        {
            this.threadName = threadName;
        }

        // Start when needed
        protected void Start()
        {
            // Later calls do nothing, so only one worker thread exists per instance.
            if (thread == null)
            {
                thread = new Thread(Run);
                // This is set before the thread starts, otherwise Run could see false and exit at
                // once.
                run = true;

                // A hook for derived classes to configure the thread before it starts.
                InitializeThread();

                thread.Start();
            }
        }

        protected virtual void InitializeThread()
        {
        }

        protected bool Running
        {
            get { return run; }
        }

        protected abstract bool ActionRequired();
        protected abstract void Act();

        // Run thread
        private void Run()
        {
            while (run)
            {
                // This loop sleeps only when nothing is required, so while DelayedAction has an
                // action queued but not yet due, it keeps re-entering Act without pausing.
                if (ActionRequired())
                {
                    lock (syncRootAct)
                    {
                        // Double check the condition, which may have changed
                        // while waiting on the lock
                        if (run && ActionRequired())
                            Act();
                    }
                }
                else
                {
                    Thread.Sleep(40);
                }
            }
        }

        // Unload
        protected override void DisposeManaged()
        {
            // The flag is cleared before the abort so the loop condition ends the thread even if
            // the abort is delayed.
            run = false;
            if (thread != null)
            {
                thread.Abort();
                thread = null;
            }
        }

        public string Name
        {
            get { return threadName; }
        }

        /// <summary>
        /// This is the same lock Run holds during Act, so derived code that takes it excludes Act.
        /// </summary>
        protected object SyncRootAct
        {
            get { return syncRootAct; }
        }

        private readonly object syncRootAct = new object();
    }
}
