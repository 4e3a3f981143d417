/*
 * Forwards the Vid field of LoopbackTestRequestParams to its property, so the framework can read
 * and set the VLAN ID, which is packed as a two-byte unsigned value.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LoopbackTestRequestParams_VidFieldDescriptor
        : FieldDescriptor<UInt16, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_VidFieldDescriptor()
            : base("Vid", "Vid", "VLAN ID of frame VLAN tag (0 for untagged frames)")
        {
        }

        public override UInt16 GetValue(LoopbackTestRequestParams parent)
        {
            return parent.Vid;
        }

        public override void SetValue(LoopbackTestRequestParams parent, UInt16 value)
        {
            parent.Vid = value;
        }
    }
}
