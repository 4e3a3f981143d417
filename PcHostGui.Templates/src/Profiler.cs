/*
 * Accumulates named timings in process-wide static dictionaries read from one shared StopWatch.
 * Start records the current tick for a key, and Stop adds the time since that start to the key's
 * running total, so repeated Start/Stop pairs sum. GetTicks reads one total, GetPercentages gives
 * each total's share of their sum, and Clear forgets all keys.
 */
using System.Collections.Generic;
using Utilities;

namespace PcHostGui.Templates
{
    public static class Profiler
    {
        #region Fields

        private static StopWatch stopWatch;
        private static Dictionary<string, long> timeTaken;
        private static Dictionary<string, long> lastStart;

        #endregion Fields

        #region Constructors

        static Profiler()
        {
            stopWatch = new StopWatch();
            timeTaken = new Dictionary<string, long>();
            lastStart = new Dictionary<string, long>();
        }

        #endregion Constructors

        #region Methods

        public static void Start(string key)
        {
            lastStart[key] = stopWatch.Ticks_us;
        }

        public static void Stop(string key)
        {
            // A Stop without a Start is ignored. The start is not removed, so after Start at 100,
            // Stop at 150 adds 50 and a second Stop at 170 adds 70 more.
            if (!lastStart.ContainsKey(key))
            {
                return;
            }
            if (!timeTaken.ContainsKey(key))
            {
                timeTaken[key] = 0;
            }
            long diff = stopWatch.Ticks_us - lastStart[key];
            timeTaken[key] += diff;
        }

        public static long GetTicks(string key)
        {
            if (!timeTaken.ContainsKey(key))
            {
                // -1 separates a key that was never stopped from one whose total is 0.
                return -1;
            }
            return timeTaken[key];
        }

        public static void Clear()
        {
            timeTaken.Clear();
            lastStart.Clear();
        }

        public static Dictionary<string, double> GetPercentages()
        {
            long sum = 0;
            foreach (var val in timeTaken.Values)
            {
                sum += val;
            }

            Dictionary<string, double> res = new Dictionary<string, double>();
            foreach (var kvp in timeTaken)
            {
                // Totals of 30 and 10 give 75 and 25. When every total is 0, the division gives
                // NaN for each key.
                res[kvp.Key] = kvp.Value * 100.0 / sum;
            }
            return res;
        }

        #endregion Methods
    }
}
