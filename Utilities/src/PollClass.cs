/*
 * Polls a caller-supplied check on the calling thread and blocks between calls. One method waits
 * for the check to turn true before a deadline given in seconds; the other confirms that it stays
 * false over a window given in milliseconds.
 */
using System;
using System.Linq;
using System.Threading;

namespace Utilities
{
    /// <summary>
    /// A class that periodically polls a boolean function such as a status-checker.
    /// </summary>
    public static class PollClass
    {
        public static bool PollForPosEvent(Func<bool> pollOnce, int timeoutSec)
        {
            DateTime endTime = DateTime.Now.AddSeconds(timeoutSec);
            while (DateTime.Now < endTime)
            {
                if (pollOnce())
                    return true;

                Thread.Sleep(100);
            }
            // A last check after the deadline counts a result that turned true during the final
            // sleep; with timeoutSec 0 the loop is skipped and this is the only call.
            if (pollOnce())
                return true;

            return false;
        }

        public static bool PollForNegEvent(Func<bool> pollOnce, int maxWaitMs)
        {
            StopWatch sw = new StopWatch();

            if (pollOnce())
                return false;

            while (sw.Ticks_ms < maxWaitMs)
            {
                // A tenth of the window, capped at 100 ms: maxWaitMs 500 sleeps 50 ms, and below
                // 10 the sleep is 0.
                Thread.Sleep (Math.Min(100, maxWaitMs/10));

                if (pollOnce())
                    return false;
            }

            return true;
        }

    }
}
