using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Values of OnuIgmpUnknownLeaveForwarding
    /// </summary>
    public enum OnuIgmpUnknownLeaveForwarding : byte
    {
        /// <summary>
        /// Drop leaves with unknown group address
        /// </summary>
        Standard = 0,
        /// <summary>
        /// Forward leaves with null group address (0.0.0.0)
        /// </summary>
        Null = 1,
        /// <summary>
        /// Forward leaves with any group address
        /// </summary>
        Any = 2,
    }

    /// <summary>
    /// The final false argument separates this single-choice enum from the flags enum, which passes
    /// true.
    /// </summary>
    class OnuIgmpUnknownLeaveForwardingDescriptor : EnumDescriptor<OnuIgmpUnknownLeaveForwarding, Byte>
    {
        public OnuIgmpUnknownLeaveForwardingDescriptor()
            : base("OnuIgmpUnknownLeaveForwarding", "ONU IGMP Unknown Leave Forwarding", "IGMP leave forwarding behaviors", Categories.Igmp, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entry values must stay in step with the enum members above, since the descriptor
            // lists them separately.
            return new EnumEntryDescriptor<byte>[] 
            { 
                new EnumEntryDescriptor<byte>("Standard", "Standard", "Drop leaves with unknown group address", (byte)0), 
                new EnumEntryDescriptor<byte>("Null", "Null", "Forward leaves with null group address (0.0.0.0)", (byte)1), 
                new EnumEntryDescriptor<byte>("Any", "Any", "Forward leaves with any group address", (byte)2) 
            };
        }
    }
}
