/*
 * Holds one IPv6 dynamic binding: destination id, DUID, prefix length, client address, link MAC
 * and forwarding MAC. FromMsgEntry copies a message structure onto a new entry made with the
 * untimed constructor.
 */
using System;
using Utilities;
using PcHostGui.Templates;

namespace PcHostGui
{
  /// <summary>
  /// An automatic IPv6 bind has arrived.
  /// </summary>
  public class IPv6DynamicBindLogEntry : EventLogEntryBase
  {
    public UInt16     DestID        { get; set; }
    public Duid       Duid          { get; set; }
    public Byte       PrefixLength  { get; set; }
    public Ipv6Address ClientAddress { get; set; }
    public MacAddress  LinkMac       { get; set; }
    public MacAddress ForwardingMac  { get; set; }
  
    public IPv6DynamicBindLogEntry(System.DateTime time) : base(time)
    {
    }

    public IPv6DynamicBindLogEntry()
    {
    }

    /// <summary>
    /// SwitchingMac fills ForwardingMac, PrefixLen fills PrefixLength, Addr fills ClientAddress,
    /// and the Duid structure is converted through Duid.FromMsgStucture.
    /// </summary>
    internal static IPv6DynamicBindLogEntry FromMsgEntry(
      Ixnedex.Host.Messages.Tip.Structures.AutoIPv6BindParams msg)
    {
      IPv6DynamicBindLogEntry e = 
        new IPv6DynamicBindLogEntry
          { DestID = msg.DestID,
            Duid = Duid.FromMsgStucture(msg.Duid),
            PrefixLength = msg.PrefixLen,
            ClientAddress = msg.Addr,
            LinkMac = msg.LinkMac,
            ForwardingMac = msg.SwitchingMac
          };
      return e;
    }
  }
}
