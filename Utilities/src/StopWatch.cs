/*
 * Wraps a running Stopwatch to report elapsed time in rounded microseconds or milliseconds, with
 * StopWatchSingleton sharing one instance that starts when that class is first used.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Utilities
{
  public class StopWatchSingleton
  {
    private static readonly StopWatch watch = new StopWatch();

    public static StopWatch Watch
    {
      get
      {
        return StopWatchSingleton.watch;
      }
    }
  }

  public class StopWatch
  {
    /// <summary>
    /// Static initialisers run in text order, so each rate is derived from the one above it.
    /// </summary>
    private static double ticksPerSec = Stopwatch.Frequency;
    private static double ticksPerMs = StopWatch.ticksPerSec / 1000.0;
    private static double ticksPerUs = StopWatch.ticksPerMs / 1000.0;
    private Stopwatch watch;

    public double Timer_us
    {
      get
      {
        return this.watch.ElapsedTicks / StopWatch.ticksPerUs;
      }
    }

    /// <summary>
    /// Integer division of the rounded microseconds, so 1,999 µs gives 1 ms.
    /// </summary>
    public long Ticks_ms
    {
      get
      {
        return this.Ticks_us / 1000L;
      }
    }

    /// <summary>
    /// Rounds to the nearest microsecond: with 10 ticks per µs, 25 ticks give 2.5, stored as 3.
    /// </summary>
    public long Ticks_us
    {
      get
      {
        return (long) (this.Timer_us + 0.5);
      }
    }

    public StopWatch()
    {
      this.Reset();
    }

    /// <summary>
    /// Replaces the watch with a newly started one, so timing restarts at zero.
    /// </summary>
    public void Reset()
    {
      this.watch = Stopwatch.StartNew();
    }

    public TimeSpan Elapsed
    {
      get
      {
        return this.watch.Elapsed;
      }
    }

    public string Trace()
    {
      return this.Trace("");
    }

    /// <summary>
    /// Prefixes msg with the elapsed TimeSpan and ": ".
    /// </summary>
    public string Trace(string msg)
    {
      return this.watch.Elapsed.ToString() + ": " + msg;
    }
  }
}
