using System;
using System.Threading;

namespace Utilities
{
  public static class GlobalLock
  {
    private const string UVisionMutexID = @"Global\{7BF39273-632A-4b78-81C6-097C4A3348D5}";

    /// <summary>
    /// Blocks until the machine-wide named mutex is free. Disposing the result releases it, and
    /// Mutex requires that release on the thread that acquired it.
    /// </summary>
    public static IDisposable GetUVisionLock()
    {
      return new MutexLocker(new Mutex(false, UVisionMutexID));
    }

    private class MutexLocker : Disposable
    {
      /// <summary>
      /// Gets or sets the mutex.
      /// </summary>
      /// <value>The mutex.</value>
      public Mutex Mutex { get; private set; }

      /// <summary>
      /// Initializes a new instance of the <see cref="MutexLocker"/> class.
      /// </summary>
      /// <param name="mutex">The mutex.</param>
      public MutexLocker(Mutex mutex)
      {
        Mutex = mutex;
        try
        {
          Mutex.WaitOne();
        }
        catch (AbandonedMutexException)
        {
          // Ownership is still granted to this thread when the previous owner exited without releasing.
        }
      }

      protected override void DisposeManagedResources()
      {
        Mutex.ReleaseMutex();
        Mutex.Dispose();
      }
    }
  }
}
