/*
 * Registers the two byte values of OnuIgmpVlanGroupAction with the message framework under the
 * Igmp category. Each entry pairs a name and a label with a description.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Entry order is Discard (0x00), then Ignore (0x01). A stored byte matching neither has no
    /// entry here.
    /// </summary>
    internal class OnuIgmpVlanGroupActionDescriptor : EnumDescriptor<OnuIgmpVlanGroupAction, Byte> { public OnuIgmpVlanGroupActionDescriptor() : base("OnuIgmpVlanGroupAction", "ONU IGMP Vlan Group Action", "Possible actions for unmanaged IGMP groups", Categories.Igmp, false) { } public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries() { EnumEntryDescriptor<Byte>[] r = new EnumEntryDescriptor<Byte>[2]; r[0] = new EnumEntryDescriptor<Byte>("Discard", "Discard", "Discard (block IPMC/IGMP)", (Byte)0x00); r[1] = new EnumEntryDescriptor<Byte>("Ignore", "Ignore", "Ignore (formward unchanged)", (Byte)0x01); return r; } }
}
