/*
 * Base for the dispose pattern. Dispose calls Dispose(true), which runs the subclass's
 * DisposeManaged. The disposed flag turns every later call into a no-op.
 */
using System;

namespace Gadgeteer.Interfaces.Fakes.Framework
{
    public abstract class Disposable : IDisposable
    {
        private bool disposed;

        #region IDisposable Members
        protected abstract void DisposeManaged();

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so DisposeManaged runs at most once through this path.
            if (disposed)
                return;

            // Managed cleanup runs only for an explicit Dispose, not when disposing is false.
            if (disposing)
            {
                DisposeManaged();
            }

            disposed = true;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(disposing: true);

            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
