using System;

namespace Utilities
{
    /// <summary>
    /// Base class for disposable objects: Dispose runs DisposeManagedResources once, and the
    /// finalizer runs DisposeUnmanagedResources when Dispose was never called.
    /// </summary>
    public abstract class Disposable : IDisposable
    {
        private bool disposed;

        /// <summary>
        /// True once Dispose has run.
        /// </summary>
        protected bool IsDisposed
        {
            get { return disposed; }
        }

        ~Disposable()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposed)
                return;
            disposed = true;
            if (disposing)
                DisposeManagedResources();
            DisposeUnmanagedResources();
        }

        /// <summary>
        /// Releases managed resources; called once, from Dispose.
        /// </summary>
        protected virtual void DisposeManagedResources()
        {
        }

        /// <summary>
        /// Releases unmanaged resources; called once, from Dispose or the finalizer.
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        {
        }
    }
}
