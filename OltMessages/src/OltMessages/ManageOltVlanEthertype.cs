using System;
using System.IO;
using Utilities;


namespace OltMessages
{
    /// <summary>
    /// This message will allow the VLAN Ethertype of the device to be changed. This is useful when using VLAN Tunneling on the device in which case the provider wants to allow
    /// customers to use VLANs but also have their own provider level VLANs that they want to put atop of the customers frame.
    /// If you were to do this, you would normally be using the customer VLAN range as your provider VLAN range and there would be two VLANs in the frame.
    /// The outer most VLAN would the provider or network one in the 0x88A8 or 0x9100 VLANs while the inner VLAN would be the customer VLAN.
    /// Once this is setup right, there is usually a vlan translation table so the outer vlans will be mapped on their frame path.
    /// It should be noted that this message will NOT change the default ethertype used for normal traffic or significantly change VLAN behavior since the default ethertype was 0x8100 and
    /// the device now uses 0x88A8 instead. VLANs should appear to all be working fine.
    /// </summary>
    public class ManageOltVlanEthertype : Message, IGetMessage, ISetMessage
    {
        /// <summary>
        /// Current vlan ethertype to support VLAN tunneling.
        /// </summary>
        public ushort VlanEthertype = 0x8100;

        /// <summary>
        /// Whether to use the value of the VLAN Ethertype to send upstream traffic
        /// </summary>
        public byte UseForUpstream;

        /// <summary>
        /// Whether to use the value of the VLAN Ethertype to send downstream traffic
        /// </summary>
        public byte UseForDownStream;

        /// <summary>
        /// Sets the TAG to TAG_GET
        /// </summary>
        public void SetToGetMessage()
        {
            // A new instance has no id set. One of these two methods must run before Pack, or Pack
            // throws.
            msgId = (ushort) MessageIds.GetVlanEthertype;
        }

        /// <summary>
        /// Sets the TAG to TAG_SET
        /// </summary>
        public void SetToSetMessage()
        {
            msgId = (ushort) MessageIds.SetVlanEthertype;
        }

        /// <summary>
        /// Packs this message into a byte array to send over sockets.
        /// </summary>
        /// <param name="corrTag">Correlation tag to attach to this message.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);

            //Pack attributes
            if (msgId == (ushort) MessageIds.GetVlanEthertype);
            else if (msgId == (ushort) MessageIds.SetVlanEthertype)
            {
                stream.Write(VlanEthertype);
                stream.Write(UseForUpstream);
                stream.Write(UseForDownStream);
            }
            else
                 throw new Exception("Cannot pack type " + msgId + " in manage olt vlan ethertype.");
            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Unpacks a device response to this message.
        /// </summary>
        /// <param name="data">Raw byte array returned from the device</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader stream;
            base.Unpack(data, out stream);

            //Unpack attributes
            if (msgId == (ushort) MessageIds.GetVlanEthertype)
            {
                // The reply uses the same 4-byte layout as the set body.
                VlanEthertype = stream.ReadUInt16();
                UseForUpstream = stream.ReadByte();
                UseForDownStream = stream.ReadByte();
            }
            else if (msgId == (ushort) MessageIds.SetVlanEthertype);
            else
                throw new Exception("Cannot unpack type " + msgId + " in manage olt vlan ethertype.");
        }
    }
}
