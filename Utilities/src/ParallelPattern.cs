/*
 * Runs a delegate on every item of a sequence as thread-pool work items, blocks the caller until
 * all have finished, then returns the results or rethrows a caught exception. The Action and
 * no-limit overloads funnel into the Func overload, passing null results and a limit of 1024.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Utilities
{
    public static class ParallelPattern
    {
        public static void Parallel<T>(IEnumerable<T> list, Action<T> todo)
        {
            Parallel<T>(list, todo, 1024);
        }
         /// <summary>
        /// Helper function that lets you easily run an enumerator in parallel
        /// </summary>
        /// <param name="maxActive">the maximum number of active todows</param>
        public static void Parallel<T>(IEnumerable<T> list, Action<T> todo, int maxActive)
        {
            Parallel<T, Object>(list, arg => { todo(arg); return null;}, maxActive);
        }

        public static IEnumerable<R> Parallel<T, R>(IEnumerable<T> list, Func<T, R> todo)
        {
            return Parallel<T, R>(list, todo, 1024);
        }
        public static IEnumerable<R> Parallel<T, R>(IEnumerable<T> list, Func<T, R> todo, int maxActive)
        {
            Exception ex = null;
            int numRunning = 0;
            Semaphore limitSem = new Semaphore(maxActive, maxActive);
            AutoResetEvent waitE = new AutoResetEvent(false);
            List<R> returns = new List<R>();

            foreach (T t1 in list)
            {
                // Counted before queuing, so the wait loop cannot see zero while items are still
                // pending.
                Interlocked.Increment(ref numRunning);
                ThreadPool.QueueUserWorkItem((t) =>
                {
                    try
                    {
                        limitSem.WaitOne();
                        R result = todo((T)t);
                        lock (returns)
                        {
                            // Results are added in completion order, not input order.
                            returns.Add(result);
                        }
                    }
                    catch (Exception e)
                    {
                        if (ex == null)
                            ex = e;
                    }
                    finally
                    {
                        limitSem.Release();
                        Interlocked.Decrement(ref numRunning);
                        waitE.Set();
                    }
                }, t1);
            }
            while (numRunning != 0)
            {
                // Timed wait so the count is rechecked even when several Set calls merge into one
                // signal.
                waitE.WaitOne(100);
            }

            if (ex != null)
                throw ex;

            return returns;
        }
    }
}
