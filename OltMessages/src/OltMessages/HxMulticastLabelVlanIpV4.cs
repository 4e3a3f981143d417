/*
 * Multicast label that holds a VLAN id and an IPv4 address besides its length and type. The
 * parameterless constructor presets type and length. The two-argument constructor runs it first
 * and then sets vlan and ip.
 */
using System.IO;
using AutoPacker;

namespace OltMessages
{
    // vlan, ipv4, subtype [vlan ipv4]
    public class HxMulticastLabelVlanIpV4 : HxMulticastLabel
    {
        public byte length;
        // HxMulticastLabelTypes
        public HxMulticastLabelTypes type;
        public ushort vlan;
        public Utilities.IpAddress ip = Utilities.IpAddress.Default;

        public HxMulticastLabelVlanIpV4(ushort vlan, Utilities.IpAddress ip)
            : this()
        {
            this.vlan = vlan;
            this.ip = ip;
        }

        public HxMulticastLabelVlanIpV4()
            : base()
        {
            this.type = HxMulticastLabelTypes.VlanIpv4;
            this.length = 8;
        }
        /* --------------------------- Method Overrides ------------------------ */
        public override bool Equals(object obj)
        {
            HxMulticastLabelVlanIpV4 b = obj as HxMulticastLabelVlanIpV4;
            if (b == null) return false;
            // All four fields must match. For example, a label with vlan 10 equals another only if
            // that one also has vlan 10 and the same ip, length and type; any other class gives
            // false.
            return b.length == this.length &&
                b.ip == this.ip &&
                b.type == this.type &&
                b.vlan == this.vlan;
        }
        /// <summary>
        /// Every field that Equals compares appears in this text. The base GetHashCode hashes this
        /// text, so labels that compare equal also get equal hashes.
        /// </summary>
        public override string ToString()
        {
            return (string.Format("type {0} len {1} vlan {2} ip {3}",
                type, length, vlan, ip));
        }
        /* --------------------------- General Functions ------------------------ */
        public override void Pack(BinaryWriter bw)
        {
            // since this struct doesn't have any ubyte[,] it's okay to use the sendingutil
            SendingUtil.Default.WritePublicFields(this, bw);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /* --------------------------- Static ------------------------ */
        public static HxMulticastLabelVlanIpV4 GetHxMulticastLabelVlanIpV4(BinaryReader b)
        {
            HxMulticastLabelVlanIpV4 ret = new HxMulticastLabelVlanIpV4();
            // Type and length are already preset when SendingUtil fills ret from the reader, which
            // GetHxMulticastLabel has rewound to the label's first byte.
            SendingUtil.Default.ReadPublicFields(ret, b);
            return ret;
        }
    }
}
