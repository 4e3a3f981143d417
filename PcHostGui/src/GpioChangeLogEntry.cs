using System;

namespace PcHostGui
{
  /// <summary>
  /// Unsolicited GPIO State message received from a remote device
  /// </summary>
  public class GpioChangeLogEntry : EventLogEntryBase
  {
    /// <summary>
    /// Port number and new level as reported by the device.
    /// </summary>
    public int GpioPort { get; private set; }

    public Boolean Value { get; private set; }

    public GpioChangeLogEntry(DateTime time, int gpioPort, Boolean val)
      : base(time)
    {
      GpioPort = gpioPort;
      Value = val;
    }

    /// <summary>
    /// Without a time the base class decides the timestamp.
    /// </summary>
    public GpioChangeLogEntry(int gpioPort, Boolean val)
    {
      GpioPort = gpioPort;
      Value = val;
    }
  }
}
