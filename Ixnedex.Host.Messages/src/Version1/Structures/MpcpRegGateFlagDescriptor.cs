using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>Descriptor for the MpcpRegGateFlag</summary>
    internal class MpcpRegGateFlagDescriptor : EnumDescriptor<MpcpRegGateFlag, byte>
    {
        /// <summary>
        /// Creates an instance of MpcpRegGateFlagDescriptor
        /// </summary>
        public MpcpRegGateFlagDescriptor() :
            base(
                "MpcpRegGateFlag", 
                "Mpcp Reg Gate Flag", 
                "MPCP register gate flags",
                Categories.OltManagement,
                false)
        {
        }

        /// <summary>
        /// Gets the entries in this Enum
        /// </summary>
        /// <returns>An IEnumerable of EnumEntryDescriptors with the same type
        /// as the Enum described by this descriptor.</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // None is code 0x00 and ForceReport is 0x01.
            return new EnumEntryDescriptor<byte>[2]
            {
                new EnumEntryDescriptor<byte>(
                    "None",
                    "None",
                    "No flags set",
                    (byte)0x00
                ),
                new EnumEntryDescriptor<byte>(
                    "ForceReport",
                    "Force Report",
                    "Force report",
                    (byte)0x01
                ),
            };
        }

    }
}
