/*
 * Runs a polling loop on its own thread. The loop checks ActionRequired, then takes a lock and
 * calls Act when work is due, and sleeps 40 ms when idle. Subclasses supply the two abstract hooks
 * and call Start once. Dispose clears the run flag and aborts the thread.
 */
using System.Threading;

namespace Gadgeteer.Interfaces.Fakes.Framework
{
    public abstract class ThreadAction : Disposable
    {
        private bool run;
        private readonly string threadName;
        private Thread thread;

        protected ThreadAction(string threadName)
        {
            this.threadName = threadName;
        }

        protected abstract bool ActionRequired();

        protected abstract void Act();

        /// <summary>
        /// Run holds this lock around every Act call, and SyncRootAct exposes it so subclasses can
        /// serialise with Act.
        /// </summary>
        private readonly object syncRootAct = new object();

        protected bool Running 
        {
            get { return run; }
        }

        public string Name 
        {
            get { return threadName; }
        }

        protected object SyncRootAct
        {
            get { return syncRootAct; }
        }

        /// <summary>
        /// Start is idempotent: once a thread exists, later calls return without creating another.
        /// </summary>
        protected void Start()
        {
            if (thread != null)
                return;

            thread = new Thread(Run);

            // The flag is set before the thread starts, so the loop does not exit on its first
            // test.
            run = true;

            // The hook runs after the Thread object is created and before it starts.
            InitializeThread();
            
            thread.Start();
        }

        protected virtual void InitializeThread()
        {
        }

        private void Run()
        {
            while (run)
            {
                if (ActionRequired())
                {
                    lock (syncRootAct)
                    {
                        // Rechecked under the lock because Dispose may have cleared run, or the
                        // pending work may have changed, since the unlocked check.
                        if (run && ActionRequired())
                        {
                            Act();
                        }
                    }
                }
                else
                {
                    // Idle polling interval: newly queued work can wait up to about 40 ms before
                    // it is noticed.
                    Thread.Sleep(40);
                }
            }
        }

        protected override void DisposeManaged()
        {
            // Clearing run first makes the loop stop at its next test, alongside the Abort.
            run = false;

            if (thread != null)
            {
                thread.Abort();
                thread = null;
            }
        }
    }
}
