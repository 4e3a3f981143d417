/*
 * Holds one ARP spoof detection report and converts it to and from bytes. Pack writes the link,
 * sender MAC, sender IP, a 16-bit VID and a one-byte opcode in that order, and Unpack reads them
 * back in the same order. Each read failure is wrapped in a MessageUnpackException named after its
 * field. Property setters skip equal values, reject null for the reference-typed fields, and
 * otherwise raise PropertyChanged. The packed length is fixed.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class ArpSpoofDetectionMessage : PackableNotifyBase, IMessageResponse, IEquatable<ArpSpoofDetectionMessage>
    {

        private Structures.LogLink link;
        private MacAddress senderMac;
        private IpAddress senderIP;
        private UInt16 arpVid;
        private Structures.ArpOpCode arpOpCode;

        /// <summary>
        /// Starts every reference field with a new default object, so Pack, Equals and Unpack have
        /// an object to work on before anything is assigned.
        /// </summary>
        public ArpSpoofDetectionMessage()
        {
            link = new Structures.LogLink();
            senderMac = new MacAddress();
            senderIP = new IpAddress();
            arpVid = 0;
            arpOpCode = default(Structures.ArpOpCode);
        }

        /// <summary>
        /// The OLT logical link source
        /// </summary>
        public Structures.LogLink Link
        {
            get { return link; }
            set
            {
                // Setting an equal value returns early, so no PropertyChanged fires.
                if (value == Link) return;
                if (value == null) throw new System.ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// Sender’s MAC Address
        /// </summary>
        public MacAddress SenderMac
        {
            get { return senderMac; }
            set
            {
                if (value == SenderMac) return;
                if (value == null) throw new System.ArgumentNullException();
                senderMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SenderMac"));
            }
        }

        /// <summary>
        /// Sender's IP Address
        /// </summary>
        public IpAddress SenderIP
        {
            get { return senderIP; }
            set
            {
                if (value == SenderIP) return;
                if (value == null) throw new System.ArgumentNullException();
                senderIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SenderIP"));
            }
        }

        /// <summary>
        /// The OLT source VID on which it detects Spoofing
        /// </summary>
        public UInt16 ArpVid
        {
            get { return arpVid; }
            set
            {
                if (value == ArpVid) return;
                arpVid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ArpVid"));
            }
        }

        /// <summary>
        /// ARP Opcode
        /// </summary>
        public Structures.ArpOpCode ArpOpCode
        {
            get { return arpOpCode; }
            set
            {
                if (value == ArpOpCode) return;
                arpOpCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ArpOpCode"));
            }
        }

        /// <summary>
        /// Explicit implementation; 32791 must equal the ID that ArpSpoofDetectionDescriptor
        /// registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 32791; } }

        public bool Equals(ArpSpoofDetectionMessage other)
        {
            if ((object)other == null) return false;
            // A null other gives false; otherwise all five fields must match.
            return Link.Equals(other.Link) && SenderMac.Equals(other.SenderMac) && SenderIP.Equals(other.SenderIP) && ArpVid.Equals(other.ArpVid) && ArpOpCode.Equals(other.ArpOpCode);
        }

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            SenderMac.Pack(writer);
            SenderIP.Pack(writer);
            // BinaryWriter writes the UInt16 as two little-endian bytes.
            writer.Write(ArpVid);
            // The opcode is stored as a single byte, so only values 0 to 255 survive a round trip.
            writer.Write((byte)ArpOpCode);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Link unpacks into the existing link object, so no PropertyChanged is raised for it.
            // Its errors keep the inner FailurePath, while the later fields catch any exception
            // and report only their own name.
            try { Link.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
            try { SenderMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("SenderMac"); }
            try { SenderIP.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("SenderIP"); }
            // Running out of stream here makes ReadUInt16 throw, and that becomes
            // MessageUnpackException("ArpVid"). Assigning through the property raises
            // PropertyChanged when the value differs.
            try { ArpVid = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ArpVid"); }
            try { ArpOpCode = (Structures.ArpOpCode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("ArpOpCode"); }
        }

        /// <summary>
        /// Sizes follow Pack: 10 for the link, 6 for the MAC, 4 for the IP, 2 for the VID and 1 for
        /// the opcode, for 23 bytes in total.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += 10;
            result += 6;
            result += 4;
            result += 2;
            result += 1;
            return result;
        }

        /// <summary>
        /// Deep copy: the three reference fields are cloned so edits to the copy do not reach this
        /// instance, and the two value fields are copied directly.
        /// </summary>
        public ArpSpoofDetectionMessage Clone()
        {
            ArpSpoofDetectionMessage val = new ArpSpoofDetectionMessage();
            val.Link = Link.Clone();
            val.SenderMac = SenderMac.Clone();
            val.SenderIP = SenderIP.Clone();
            val.ArpVid = ArpVid;
            val.ArpOpCode = ArpOpCode;
            return val;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
