/*
 * Holds one IPv4 dynamic binding: destination id, client MAC and IP, link MAC and forwarding MAC.
 * FromMsgEntry maps a message structure field by field onto a new entry built with the
 * parameterless constructor, not the one taking a time.
 */
using System;
using Utilities;

namespace PcHostGui
{
  /// <summary>
  /// AN IPv4 DCHP Cache ADD or Update message has been received
  /// </summary>
  public class IPv4DynamicBindLogEntry : EventLogEntryBase
  {
    public UInt16     DestID        { get; set; }
    public MacAddress ClientMac     { get; set; }
    public IpAddress IPAddress { get; set; }
    public MacAddress LinkMac       { get; set; }
    public MacAddress ForwardingMac  { get; set; }

    public IPv4DynamicBindLogEntry(System.DateTime time)
      : base(time)
    {
    }

    public IPv4DynamicBindLogEntry()
    {
    }

    /// <summary>
    /// The message's ClientIP becomes IPAddress here; the other fields keep their names.
    /// </summary>
    internal static IPv4DynamicBindLogEntry FromMsgEntry(
      Ixnedex.Host.Messages.Tip.Structures.AutoIPv4BindParams msg)
    {
      IPv4DynamicBindLogEntry e =
        new IPv4DynamicBindLogEntry
        {
          DestID = msg.DestID,
          ClientMac = msg.ClientMac,
          IPAddress = msg.ClientIP,
          LinkMac = msg.LinkMac,
          ForwardingMac = msg.ForwardingMac
        };
      return e;
    }
  }
}
