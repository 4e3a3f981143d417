/*
 * Byte codes naming what a message label targets: 0 for no target, 1 to 4 for ONU-side labels, 5
 * to 12 mostly for OLT-side labels, then 13 and 14.
 */
using System.Timers;

using GenericSerialPort;
using Utilities;
using OltCommunicationLib;

namespace OltCommunicationLib
{
  public enum LabelTypes : byte
  {
    // all
    NoTargetLabel = 0x00,

    // onu
    OnuLabel = 0x01,
    OnuPortLabel = 0x02,
    OnuLogicalLinkLabel = 0x03,
    OnuPortQueueLabel = 0x04,

    // olt
    OltPortLabel = 0x05,
    OltQueueLabel = 0x06,
    OltLogicalLinkLabel = 0x07,
    OltLabel = 0x08,
    OltApplicationLabel = 0x09,
    OltDestinationLabel = 0x0A,
    OltDomainLabel = 0x0B,
    OnuLinkQueueLabel = 0x0C,

    /// <summary>
    /// Continues the sequence in decimal, so 13 follows 0x0C.
    /// </summary>
    OltDestId = 13,

    // stats
    LueStatIndex = 14,
  }
}
