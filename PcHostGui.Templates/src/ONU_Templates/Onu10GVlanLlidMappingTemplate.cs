using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// This is used to configure 10G specific ONUs' upstream VLAN-link queue mappings.
    /// </summary>
    [OnuPortSettings("10G VLAN-LLID Mapping", OltProductIDs.All, OnuProductIDs.TenGig, DevicePortTypes.AllUser)]
    public class Onu10GVlanLlidMappingTemplate : PortSettingsTemplate
    {
        /// <summary>
        /// Match mode of VLAN-link queue mapping.
        /// </summary>
        public Onu10GVlanLlidMappingMatchMode MatchMode { get; set; }

        /// <summary>
        /// Flags for special behavior.
        /// </summary>
        public Onu10GVlanLlidMappingFlags Flags { get; set; }

        /// <summary>
        /// LLID id and queue id that other packets are sent to.
        /// </summary>
        public Onu10GVlanLlidMappingLinkQueue DefaultDestination { get; set; }

        /// <summary>
        /// List of mappings from VLANs to link and queues.
        /// </summary>
        public List<Onu10GVlanLlidMappingVlanLinkQueue> Vlans { get; set; }

        public Onu10GVlanLlidMappingTemplate()
        {
            MatchMode = Onu10GVlanLlidMappingMatchMode.DA;
            Flags = Onu10GVlanLlidMappingFlags.None;
            DefaultDestination = new Onu10GVlanLlidMappingLinkQueue();
            Vlans = new List<Onu10GVlanLlidMappingVlanLinkQueue>();
        }

        /// <summary>
        /// Builds the fixed header of the vendor OAM PDU. The layout is OUI (3 bytes), operation
        /// (0x01 get, 0x03 set), mapping code (4 bytes), port number big-endian (2 bytes), then 3
        /// further fixed bytes. The total is always 13 bytes, whatever the arguments are.
        /// </summary>
        private static byte[] GetOamPrefix(bool isGet, ushort portNum)
        {
            var output = new List<byte>();

            output.AddRange(new byte[] { 0, 0x0D, 0xB6 }); // Vendor OUI
            output.Add(isGet ? (byte)0x01 : (byte)0x03); // Get : Set
            output.AddRange(new byte[] { 0x06, 0x00, 0x03, 0x02 }); // Vlan-link queue mapping code.
            // High byte first; for example, port 5 gives 0x00 0x05.
            output.Add((byte)((portNum >> 8) & 0xFF));
            output.Add((byte)((portNum >> 0) & 0xFF));
            output.AddRange(new byte[] { 0x07, 0x00, 0xf0 }); // Unknown characters

            return output.ToArray();
        }

        /// <summary>
        /// The payload is MatchMode, Flags, the default link/queue (2 bytes), a one-byte VLAN
        /// count, then each VLAN entry. Unpacking in RevertSingleInner reads it back in the same
        /// order.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            var memoryOut = new MemoryStream();
            var dataWriter = new BigEndianBinaryWriter(memoryOut);
            dataWriter.Write((byte)MatchMode);
            dataWriter.Write((byte)Flags);
            DefaultDestination.Pack(dataWriter);
            // Count and length are written as single bytes, so more than 255 VLANs, or a payload
            // over 255 bytes, wraps around.
            dataWriter.Write((byte)Vlans.Count());
            Vlans.ForEach(v => v.Pack(dataWriter));

            var payload = memoryOut.ToArray();

            var bytes = new List<byte>();
            // The device numbers ports from 1, so index 0 becomes 1. The cast to byte limits the
            // value to 0-255 before widening.
            bytes.AddRange(GetOamPrefix(false, (byte)(1 + PortNum)));
            // A length byte goes between the prefix and the payload; the read path skips the same
            // byte.
            bytes.Add((byte)payload.Length);
            bytes.AddRange(payload);
            var request = new TransmitVendorOamPduRequest(((OnuTemplate)FirstClassDevice).Mac, bytes);
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new TransmitVendorOamPduRequest(((OnuTemplate)FirstClassDevice).Mac, GetOamPrefix(true, (byte)(1 + PortNum)));

            TransmitVendorOamPduRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            try
            {
                // The response is expected to echo the 13-byte prefix followed by the length byte
                // and then the payload.
                var memoryOut = new MemoryStream(result.Response.ToSend.ToArray());

                var dataReader = new BigEndianBinaryReader(memoryOut);
                // Only the prefix length matters here, so port 0 is passed; the skipped bytes are
                // not checked.
                dataReader.ReadBytes(GetOamPrefix(true, 0).Length);
                dataReader.ReadByte(); // Answer length.
                MatchMode = (Onu10GVlanLlidMappingMatchMode)dataReader.ReadByte();
                Flags = (Onu10GVlanLlidMappingFlags)dataReader.ReadByte();
                DefaultDestination.Unpack(dataReader);
                var vlanCount = dataReader.ReadByte();
                // Vlans is cleared only after the header fields are read. If a truncated response
                // throws while reading entries, MatchMode, Flags and DefaultDestination are
                // already overwritten while Vlans is partly filled.
                Vlans.Clear();
                for (var i = 0; i < vlanCount; ++i)
                {
                    var vlanLink = new Onu10GVlanLlidMappingVlanLinkQueue();
                    vlanLink.Unpack(dataReader);
                    Vlans.Add(vlanLink);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Vendor-specific structure included in VLAN-link queue mapping configuration for 10G ONU's.
    /// This represents an LLID and queue ID.
    /// </summary>
    public class Onu10GVlanLlidMappingLinkQueue : ExtensibleObject, IPackable
    {
        /// <summary>
        /// Which LLIDs these packets should be applied to.
        /// </summary>
        public byte Link { get; set; }

        /// <summary>
        /// Which queue traffic should go out on.
        /// </summary>
        public byte Queue { get; set; }

        public Onu10GVlanLlidMappingLinkQueue()
        {
            Link = 0;
            Queue = 0;
        }

        /// <summary>
        /// Two bytes, Link then Queue; Unpack reads them in the same order.
        /// </summary>
        public void Pack(BinaryWriter b)
        {
            b.Write((byte) Link);
            b.Write((byte) Queue);
        }

        public void Unpack(BinaryReader b)
        {
            Link = b.ReadByte();
            Queue = b.ReadByte();
        }
    }

    /// <summary>
    /// Vendor-specific structure included in VLAN-link queue mapping configuration for 10G ONU's.
    /// </summary>
    public class Onu10GVlanLlidMappingVlanLinkQueue : ExtensibleObject, IPackable
    {
        /// <summary>
        /// The VLAN that this entry applies to.
        /// </summary>
        public VlanTag VlanTag { get; set; }

        /// <summary>
        /// Where on the ONU packets of this VLAN should be directed to.
        /// </summary>
        public Onu10GVlanLlidMappingLinkQueue LinkQueue { get; set; }

        public Onu10GVlanLlidMappingVlanLinkQueue()
        {
            VlanTag = new VlanTag();
            LinkQueue = new Onu10GVlanLlidMappingLinkQueue();
        }

        /// <summary>
        /// The VLAN tag comes before the link/queue pair; Unpack must keep this order.
        /// </summary>
        public void Pack(BinaryWriter b)
        {
            VlanTag.Pack(b);
            LinkQueue.Pack(b);
        }

        public void Unpack(BinaryReader b)
        {
            VlanTag.Unpack(b);
            LinkQueue.Unpack(b);
        }
    }
}
