/*
 * Describes the OnuPortVlanPolicy enumeration to the message framework, which carries it as one
 * byte under the SwitchProvisioning category. GetEntries lists four policy modes whose byte values
 * run without gaps from 0x00 for AllowAll to 0x03 for AllowOnlyMembers.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>Descriptor for the OnuPortVlanPolicy</summary>
    internal class OnuPortVlanPolicyDescriptor : EnumDescriptor<OnuPortVlanPolicy, byte>
    {
        /// <summary>
        /// Creates an instance of OnuPortVlanPolicyDescriptor
        /// </summary>
        public OnuPortVlanPolicyDescriptor() :
            base(
                "OnuPortVlanPolicy", 
                "ONU Port Vlan Policy", 
                "Port VLAN policy modes",
                Categories.SwitchProvisioning,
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
            // A new array is returned on each call, with entries in ascending value order. Adding
            // a mode means raising the declared size of 4, because C# rejects an initializer count
            // that differs from the array length. A byte outside 0x00 to 0x03 has no entry here to
            // name it.
            return new EnumEntryDescriptor<byte>[4]
            {
                new EnumEntryDescriptor<byte>(
                    "AllowAll",
                    "Allow All",
                    "Allow all frames and ignore VID",
                    (byte)0x00
                ),
                new EnumEntryDescriptor<byte>(
                    "ForwardOnVid",
                    "Forward On Vid",
                    "Attempt to forward frames based on VID",
                    (byte)0x01
                ),
                new EnumEntryDescriptor<byte>(
                    "DiscardUnknown",
                    "Discard Unknown",
                    "Forward frames based on VID; discard frame if VID is unknown",
                    (byte)0x02
                ),
                new EnumEntryDescriptor<byte>(
                    "AllowOnlyMembers",
                    "Allow Only Members",
                    "Allow frames only if member of any of the port’s VLANs",
                    (byte)0x03
                ),
            };
        }

    }
}
