using System;
using System.IO;
using Utilities;


namespace OltMessages
{
    /// <summary>
    /// Represents an IGMP group interested on a certain UNI port
    /// </summary>
    public class IgmpGroup
    {
        /// <summary>
        /// The IGMP group's multicast IP address
        /// </summary>
        public IpAddress IgmpGroupAddress
        {
            // Each read builds a new IpAddress from the raw 4-byte array. Setting it replaces the
            // array with value.ToArray().
            get { return new IpAddress(IGMPGroupAddress); }
            set { IGMPGroupAddress = value.ToArray(); }
        }

        /// <summary>
        /// The IGMP group's multicast IP address.
        /// </summary>
        public byte[] IGMPGroupAddress = new byte[4];

        /// <summary>
        /// The UNI port that the group resides on.
        /// </summary>
        public byte UNIPort;

        /// <summary>
        /// Default constructor
        /// </summary>
        public IgmpGroup()
        {
        }

        /// <summary>
        /// Constructor setting the group address and UNI port.
        /// </summary>
        /// <param name="i"> Ip Address </param>
        /// <param name="uniPort">UNI Port</param>
        public IgmpGroup(IpAddress i, byte uniPort)
        {
            IgmpGroupAddress = i;
            UNIPort = uniPort;
        }

        /// <summary>
        /// Returns a hash code for this instance
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same text as ToString, address plus ":" plus port, so it
            // matches Equals, which compares those two parts.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Gets a human-readable version of this IGMP group
        /// </summary>
        /// <returns> A formatted string of the IGMP Group</returns>
        public override string ToString()
        {
            return IgmpGroupAddress + ":" + UNIPort;
        }

        public static bool operator == (IgmpGroup a, IgmpGroup b)
        {
            // The operands are cast to object so these null checks do not call back into this
            // overloaded operator.
            object aa = a;
            object bb = b;
            if (aa == null && bb == null) return true;
            if (aa == null || bb == null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(IgmpGroup a, IgmpGroup b)
        {
            object aa = a;
            object bb = b;
            if (aa == null && bb == null) return false;
            if (aa == null || bb == null) return true;
            return !a.Equals(b);
        }

        /// <summary>
        /// Determines whether the specified IGMP Group is equal to this instance.
        /// </summary>
        /// <param name="obj"> The IGMP Group to compare with the current IGMP Group.</param>
        /// <returns>
        /// true if the specified IGMP Group is equal to this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The cast throws InvalidCastException when obj is not an IgmpGroup.
            IgmpGroup o = (IgmpGroup) obj;
            return (o.IgmpGroupAddress == IgmpGroupAddress && o.UNIPort == UNIPort);
        }
    }

    /// <summary>
    /// This message is used to manage a single ONU's configuration of IGMP Groups. 
    /// It will add and remove from the ONU's snoop table which will notify the ONU of UNI ports that want a specific IGMP Multicast Group.
    /// </summary>
    public class ManageOnuIgmpGroup : Message, IGetMessage, IAddMessage, IDeleteMessage
    {
        /// <summary>
        /// ONU label to manage.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.PackAttributes.LinkLabel)]
        public MacAddress OnuLabel = MacAddress.Default;

        /// <summary>
        /// Number of groups to set or get.
        /// </summary>
        public byte numGroups;

        /// <summary>
        /// array containing the ONU multicast groups to set.
        /// </summary>
        public IgmpGroup[] Groups;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ManageOnuIgmpGroup()
        {
            OnuLabel = MacAddress.Default;
            numGroups = 0;
            // There are 100 preallocated empty groups so callers can fill Groups[i] directly. Only
            // the first numGroups entries are packed, and numGroups must not exceed 100.
            Groups = new IgmpGroup[100];
            for (int i = 0; i < Groups.Length; i++)
                Groups[i] = new IgmpGroup();
        }

        /// <summary>
        /// Set the message tag to TAG_GET. 
        /// </summary>
        public void SetToGetMessage()
        {
            msgId = (ushort) MessageIds.GetONUIGMPGroup;
            ;
        }

        /// <summary>
        /// Sets the message tag to TAG_ADD.
        /// </summary>
        public void SetToAddMessage()
        {
            msgId = (ushort) MessageIds.AddONUIGMPGroup;
            ;
        }

        /// <summary>
        /// Set the message tag to TAG_DELETE.
        /// </summary>
        public void SetToDeleteMessage()
        {
            msgId = (ushort) MessageIds.DeleteONUIGMPGroup;
            ;
        }

        /// <summary>
        /// Pack this message so it can be sent to an OLT using TCP 
        /// </summary>
        /// <param name="corrTag">Correlation tag to send.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);

            //pack attributes
            OnuLabel.Pack(stream);
            // A get request carries only the ONU label. Add and delete also carry the group list.
            // Any other id throws.
            if (msgId == (ushort) MessageIds.GetONUIGMPGroup);
            else if (msgId == (ushort) MessageIds.AddONUIGMPGroup || msgId == (ushort) MessageIds.DeleteONUIGMPGroup)
            {
                // Each group is 5 bytes: 4 address bytes in array order, then the UNI port. For
                // example, 3 groups give 1 + 15 bytes after the label.
                stream.Write(numGroups);
                for (int i = 0; i < numGroups; i++)
                {
                    stream.Write(Groups[i].IGMPGroupAddress[0]);
                    stream.Write(Groups[i].IGMPGroupAddress[1]);
                    stream.Write(Groups[i].IGMPGroupAddress[2]);
                    stream.Write(Groups[i].IGMPGroupAddress[3]);
                    stream.Write(Groups[i].UNIPort);
                }
            }
            else
                throw new Exception("Unexpected message ID of " + (MessageIds) msgId +
                                    " when attempting to pack manage IGMP Group message. ");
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

            // Add and delete replies carry nothing to read past the header.
            if (msgId == (ushort) MessageIds.AddONUIGMPGroup || msgId == (ushort) MessageIds.DeleteONUIGMPGroup) return;

            MacAddress label = new MacAddress(stream);

            if (label != OnuLabel)
                throw new Exception("Unpacking unexpected ONU Label from message with corrTag " + corrTag);
            numGroups = stream.ReadByte();
            // Groups is replaced by an array of exactly numGroups entries, which drops the
            // 100-slot buffer from the constructor. Set Groups again before packing an add or
            // delete with more entries.
            Groups = new IgmpGroup[numGroups];
            for (int i = 0; i < Groups.Length; i++)
            {
                Groups[i] = new IgmpGroup();
                for (int j = 0; j < 4; j++)
                    Groups[i].IGMPGroupAddress[j] = stream.ReadByte();
                Groups[i].UNIPort = stream.ReadByte();
            }
        }
    }
}
