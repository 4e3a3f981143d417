/*
 * Records the link MAC of a registration that was not allowed, with an optional time passed to the
 * base entry.
 */
using Utilities;

namespace PcHostGui
{
  public class UnallowedLinkRegistrationLogEntry : EventLogEntryBase
  {
    public MacAddress LinkMac { get; private set; }

    public UnallowedLinkRegistrationLogEntry(System.DateTime time, MacAddress linkMac)
      : base(time)
    {
      LinkMac = linkMac;
    }

    public UnallowedLinkRegistrationLogEntry(MacAddress linkMac)
    {
      LinkMac = linkMac;
    }
  }
}
