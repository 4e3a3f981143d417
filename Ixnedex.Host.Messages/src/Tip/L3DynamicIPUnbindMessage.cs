/*
 * Defines a notification message with ID 0x8008. It carries a link MAC address, a client MAC
 * address, a client IP address and a 16-bit VID as one fixed-length record. Pack and Unpack handle
 * the fields in the same order: Link, ClientMac, ClientIp, Vid. GetByteLength must agree with that
 * layout. The address fields are unpacked in place into the instances created by the constructor.
 * Clone builds a fresh message and copies each field into it through the public setters.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class L3DynamicIPUnbindMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<L3DynamicIPUnbindMessage>
    {
        private MacAddress link;
        private MacAddress clientMac;
        private IpAddress clientIp;
        private UInt16 vid;
        public L3DynamicIPUnbindMessage()
        {
            link = new MacAddress();
            clientMac = new MacAddress();
            clientIp = new IpAddress();
            vid = ((UInt16)0);
        }





		#region properties

        /// <summary>
        /// Link (CE) MAC address
        /// </summary>
		public MacAddress Link
        {
            get
            {
                return this.link;
            }
            set
            {
                // A value equal to the current one (by the type's == operator) returns early
                // without raising PropertyChanged. Null is rejected next, so Pack, Equals and
                // Clone can call into the field with no null checks. ClientMac and ClientIp follow
                // the same pattern.
                if (value == Link)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// MAC address of client
        /// </summary>
        public MacAddress ClientMac
        {
            get
            {
                return this.clientMac;
            }
            set
            {
                if (value == ClientMac)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                clientMac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientMac"));
            }
        }

        /// <summary>
        /// IP address of client
        /// </summary>
        public IpAddress ClientIp
        {
            get
            {
                return this.clientIp;
            }
            set
            {
                if (value == ClientIp)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                clientIp = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientIp"));
            }
        }

        /// <summary>
        /// VID that client is on
        /// </summary>
        public UInt16 Vid
        {
            get
            {
                return this.vid;
            }
            set
            {
                // Vid is a value type, so only the no-change check applies, and any UInt16 from 0
                // to 65535 is accepted.
                if (value == Vid)
                    return;
                vid = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vid"));
            }
        }

		#endregion
        #region IMessagePart

        /// <summary>
        /// Explicit interface member, so the ID 0x8008 is reached only through an IMessagePart
        /// reference, not on the class itself.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x8008; }
        }

        #endregion
        #region Equality

        /// <summary>
        /// Compares the fields in packing order and returns false at the first mismatch. A null
        /// argument is unequal rather than an error.
        /// </summary>
        public bool Equals(L3DynamicIPUnbindMessage other)
        {
            if (other == null)
                return false;

            if (!Link.Equals(other.Link))
                return false;

            if (!ClientMac.Equals(other.ClientMac))
                return false;

            if (!ClientIp.Equals(other.ClientIp))
                return false;

            if (!Vid.Equals(other.Vid))
                return false;

            return true;
        }
        #endregion

        #region Packing

        /// <summary>
        /// Writes fields back to back with no tags or length prefix, so the reader must know this
        /// exact order. BinaryWriter writes Vid as two little-endian bytes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Link.Pack(writer);
            ClientMac.Pack(writer);
            ClientIp.Pack(writer);
            writer.Write(Vid);
        }
        #endregion
        #region Unpacking

        /// <summary>
        /// Each field has its own try block so the MessageUnpackException names the field that
        /// failed. Fields read before the failure stay updated, so a failed call can leave the
        /// message partly overwritten. Link, ClientMac and ClientIp are filled in place, so their
        /// setters and change events are bypassed.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                Link.Unpack(reader);

            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Link");
            }

            try
            {
                ClientMac.Unpack(reader);

            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("ClientMac");
            }

            try
            {
                ClientIp.Unpack(reader);

            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("ClientIp");
            }

            try
            {
                // Vid alone goes through its setter, so PropertyChanged fires only if the read
                // value differs from the current one.
                Vid = reader.ReadUInt16();

            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Vid");
            }
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Assumes a MacAddress packs to 6 bytes and an IpAddress to 4, giving 6 + 6 + 4 + 2 = 18
        /// bytes regardless of content. Keep this in step with Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int total = 0;

            total += 6; // Link
            total += 6; // ClientMac
            total += 4; // ClientIp
            total += 2; // Vid
            return total;
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Clones each address so the copy shares no mutable instance with the original. Vid is
        /// copied by value.
        /// </summary>
        public L3DynamicIPUnbindMessage Clone()
        {
            var m = new L3DynamicIPUnbindMessage();
            m.Link = Link.Clone();
            m.ClientMac = ClientMac.Clone();
            m.ClientIp = ClientIp.Clone();
            m.Vid = Vid;
            return m;
        }
        /// <summary>
        /// Explicit ICloneable implementation that forwards to the strongly typed Clone, so both
        /// paths produce the same deep copy.
        /// </summary>
        object 
#line hidden
ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
