/*
 * Registers metadata for the multicast user/IP/VLAN record in the Telbezo category, with field
 * descriptors for its three properties in packing order. Each descriptor reads and writes through
 * the property, so the setters' checks apply.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoMulticastDaipVidDescriptor : StructureDescriptor<TelbezoMulticastDaipVid>
    {
        public TelbezoMulticastDaipVidDescriptor()
            : base("TelbezoMulticastDaipVid", "TelbezoMulticastDaipVid", "Telbezo Multicast Daip Vid", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// The order here is user id, IP address, VLAN id, matching Pack and Unpack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new  TelbezoMulticastDaipVid_UseridFieldDescriptor(),
                    new  TelbezoMulticastDaipVid_IpFieldDescriptor(),
                    new  TelbezoMulticastDaipVid_VidFieldDescriptor()
				};
        }

    }
     internal class  TelbezoMulticastDaipVid_UseridFieldDescriptor : FieldDescriptor<UInt16, TelbezoMulticastDaipVid>
    {
        public TelbezoMulticastDaipVid_UseridFieldDescriptor()
            : base("Userid", "Userid", "User ID")
        {
        }

        public override UInt16 GetValue(TelbezoMulticastDaipVid parent)
        {
            return parent.Userid;
        }

        public override void SetValue(TelbezoMulticastDaipVid parent, UInt16 value)
        {
            parent.Userid = value;
        }

    }
     /// <summary>
     /// Typed as IpAddress; SetValue goes through the property setter, so a null value throws
     /// ArgumentNullException and a new object replaces the stored reference.
     /// </summary>
     internal class  TelbezoMulticastDaipVid_IpFieldDescriptor : FieldDescriptor<IpAddress, TelbezoMulticastDaipVid>
    {
        public TelbezoMulticastDaipVid_IpFieldDescriptor()
            : base("Ip", "Ip", "IP address")
        {
        }

        public override IpAddress GetValue(TelbezoMulticastDaipVid parent)
        {
            return parent.Ip;
        }

        public override void SetValue(TelbezoMulticastDaipVid parent, IpAddress value)
        {
            parent.Ip = value;
        }

    }
     /// <summary>
     /// Exposes the VLAN id as a UInt16, matching its two-byte packed size.
     /// </summary>
     internal class  TelbezoMulticastDaipVid_VidFieldDescriptor : FieldDescriptor<UInt16, TelbezoMulticastDaipVid>
    {
        public TelbezoMulticastDaipVid_VidFieldDescriptor()
            : base("Vid", "Vid", "VLAN ID")
        {
        }

        public override UInt16 GetValue(TelbezoMulticastDaipVid parent)
        {
            return parent.Vid;
        }

        public override void SetValue(TelbezoMulticastDaipVid parent, UInt16 value)
        {
            parent.Vid = value;
        }

    }
}
