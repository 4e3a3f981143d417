/*
 * Exposes the TelbezoMulticastDaVid structure to the message framework as three named fields. Each
 * field is read and written through a small descriptor class that forwards to the structure's own
 * property. Going through the properties keeps their behaviour, so a setter raises PropertyChanged
 * only when the value actually differs.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class TelbezoMulticastDaVidDescriptor : StructureDescriptor<TelbezoMulticastDaVid>
    {
        public TelbezoMulticastDaVidDescriptor()
            : base("TelbezoMulticastDaVid", "Telbezo Multicast Da Vid", "A holder for a user ID followed by a MAC DA and VLAN ID", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// The order matches Pack and Unpack: UserVid (2 bytes), then Da (6 bytes), then Vid (2
        /// bytes), 10 bytes in all.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            { 
                new TelbezoMulticastDaVid_UserVidFieldDescriptor(),
                new TelbezoMulticastDaVid_DaFieldDescriptor(),
                new TelbezoMulticastDaVid_VidFieldDescriptor()
            };
        }
    }

    internal class TelbezoMulticastDaVid_UserVidFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastDaVid>
    {
        public TelbezoMulticastDaVid_UserVidFieldDescriptor()
            : base("UserVid", "User Vid", "User VID")
        {
        }

        public override ushort GetValue(TelbezoMulticastDaVid parent)
        {
            return parent.UserVid;
        }
        public override void SetValue(TelbezoMulticastDaVid parent, ushort value)
        {
            parent.UserVid = value;
        }
    }

    /// <summary>
    /// Unlike the two ushort properties, the Da property checks for null and throws
    /// ArgumentNullException rather than storing it.
    /// </summary>
    internal class TelbezoMulticastDaVid_DaFieldDescriptor : FieldDescriptor<Utilities.MacAddress, TelbezoMulticastDaVid>
    {
        public TelbezoMulticastDaVid_DaFieldDescriptor()
            : base("Da", "Da", "MAC destination address")
        {
        }

        public override Utilities.MacAddress GetValue(TelbezoMulticastDaVid parent)
        {
            return parent.Da;
        }
        public override void SetValue(TelbezoMulticastDaVid parent, Utilities.MacAddress value)
        {
            parent.Da = value;
        }
    }

    /// <summary>
    /// Vid is packed last; like UserVid it is a plain ushort, so any value from 0 to 65535 is
    /// stored without a range check.
    /// </summary>
    internal class TelbezoMulticastDaVid_VidFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastDaVid>
    {
        public TelbezoMulticastDaVid_VidFieldDescriptor()
            : base("Vid", "Vid", "VLAN ID")
        {
        }

        public override ushort GetValue(TelbezoMulticastDaVid parent)
        {
            return parent.Vid;
        }
        public override void SetValue(TelbezoMulticastDaVid parent, ushort value)
        {
            parent.Vid = value;
        }
    }
}
