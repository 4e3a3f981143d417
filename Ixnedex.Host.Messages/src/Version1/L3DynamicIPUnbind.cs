/*
 * Models an unsolicited notification, code 32776 (0x8008), that the OLT sends when a dynamic
 * IP/MAC binding is removed. Its descriptor has no request type, so the message is only ever
 * received and unpacked. It carries the logical link, client MAC, client IP and VLAN ID, which
 * Pack and Unpack handle in that fixed order. Each setter raises PropertyChanged only when the
 * value changes, so bound views update while Unpack fills the fields. L3DynamicIPUnbindDescriptor
 * exposes the four fields for generic display and editing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region Message
    /// <summary>
    /// Sent by the OLT when a dynamic IP/MAC binding has been removed
    /// </summary>
    public class L3DynamicIPUnbindMessage : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<L3DynamicIPUnbindMessage>
    {
        /// <summary>
        /// The constructor fills these with new empty objects, and the setters reject null, so the
        /// properties are never null.
        /// </summary>
        private LogLink link;
        private MacAddress clientMac;
        private IpAddress clientIp;
        private ushort vid;

        public L3DynamicIPUnbindMessage()
        {
            link = new LogLink();
            clientMac = new MacAddress();
            clientIp = new IpAddress();
            vid = 0;
        }
        public LogLink Link
        {
            get { return link; }
            set
            {
                // Link is compared by reference, so assigning a different LogLink with equal
                // contents still replaces it and raises the event. The sameness test runs before
                // the null test.
                if ((object)value == (object)Link) return;
                if ((object)value == null) throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        public MacAddress ClientMac
        {
            get { return clientMac; }
            set
            {
                // Uses MacAddress's == operator; a null value throws ArgumentNullException before
                // anything is stored.
                if (value == ClientMac) return;
                if (value == null) throw new ArgumentNullException();
                clientMac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientMac"));
            }
        }
        public IpAddress ClientIp
        {
            get { return clientIp; }
            set
            {
                if (value == ClientIp) return;
                if (value == null) throw new ArgumentNullException();
                clientIp = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientIp"));
            }
        }
        public ushort Vid
        {
            get { return vid; }
            set
            {
                if (value == Vid) return;
                vid = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vid"));
            }
        }
        /// <summary>
        /// 32776 is 0x8008, the code the descriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 32776; } }
        public bool Equals(L3DynamicIPUnbindMessage other)
        {
            if ((object)other == null) return false;
            // All four fields must match; ClientIp is compared through object.Equals.
            if (Link.Equals(other.Link)
                && ClientMac.Equals(other.ClientMac)
                && ((object)ClientIp).Equals((object)other.ClientIp)
                && Vid.Equals(other.Vid)
            )
                return true;
            return false;
        }
        /// <summary>
        /// Wire order is Link, ClientMac, ClientIp, then Vid as two little-endian bytes from
        /// BinaryWriter; Unpack reads in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            ((Ixnedex.Host.MessageFramework.PackableBase)Link).Pack(writer);
            ClientMac.Pack(writer);
            ClientIp.Pack(writer);
            writer.Write(Vid);
        }
        /// <summary>
        /// Reads into the existing field objects. Each step is wrapped so a failure names its
        /// field: a Link failure keeps the inner FailurePath under "Link", while later steps
        /// replace any exception with one naming only the field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                ((Ixnedex.Host.MessageFramework.PackableBase)Link).Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
            try { ClientMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("ClientMac"); }
            try { ClientIp.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("ClientIp"); }
            // Assigned through the property, so PropertyChanged fires when the VLAN ID read
            // differs from the current one.
            try { Vid = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Vid"); }
        }
        /// <summary>
        /// Fixed size: 10 for LogLink (6-byte MAC plus 4-byte reserved, as LogLink.GetByteLength
        /// computes), 6 for the client MAC, 4 for the IP and 2 for Vid, giving 22 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 10;
            length += 6;
            length += 4;
            length += sizeof(ushort);
            return length;
        }
        /// <summary>
        /// Each part is copied through its own Clone, so the copy shares no mutable objects with
        /// this message.
        /// </summary>
        public L3DynamicIPUnbindMessage Clone()
        {
            L3DynamicIPUnbindMessage cloned = new L3DynamicIPUnbindMessage();
            cloned.Link = ((LogLink)Link).Clone();
            cloned.ClientMac = ClientMac.Clone();
            cloned.ClientIp = ClientIp.Clone();
            cloned.Vid = Vid;
            return cloned;
        }
        object ICloneable.Clone() { return Clone(); }
    }
    #endregion Message
    #region FieldDescriptors

    /// <summary>
    /// The request type is null because the OLT sends this message unprompted; both converter lists
    /// are empty, so it converts to no other message.
    /// </summary>
    internal class L3DynamicIPUnbindDescriptor : MessageDescriptor
    {
        #region Constructors

        public L3DynamicIPUnbindDescriptor()
            : base(null, typeof(L3DynamicIPUnbindMessage), 0x8008, "L3DynamicIPUnbind", "L3 Dynamic IP Unbind", "Sent by the OLT when a dynamic IP/MAC binding has been removed", Categories.Layer3)
        {
        }

        #endregion Constructors

        #region Converters

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        #endregion Converters

        #region Fields

        /// <summary>
        /// The all-fields and response-fields lists hold the same four fields in wire order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new L3DynamicIPUnbind_Response_LinkFieldDescriptor(),
                new L3DynamicIPUnbind_Response_ClientMacFieldDescriptor(),
                new L3DynamicIPUnbind_Response_ClientIpFieldDescriptor(),
                new L3DynamicIPUnbind_Response_VidFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new L3DynamicIPUnbind_Response_LinkFieldDescriptor(),
                new L3DynamicIPUnbind_Response_ClientMacFieldDescriptor(),
                new L3DynamicIPUnbind_Response_ClientIpFieldDescriptor(),
                new L3DynamicIPUnbind_Response_VidFieldDescriptor(),
            };
        }

        #endregion Fields
    }

    internal class L3DynamicIPUnbind_Response_LinkFieldDescriptor : FieldDescriptor<LogLink, L3DynamicIPUnbindMessage>
    {
        public L3DynamicIPUnbind_Response_LinkFieldDescriptor()
            : base("Link", "Link", "OLT logical link associated with client")
        {
        }

        public override LogLink GetValue(L3DynamicIPUnbindMessage parent) { return parent.Link; }
        public override void SetValue(L3DynamicIPUnbindMessage parent, LogLink value) { parent.Link = value; }
    }

    internal class L3DynamicIPUnbind_Response_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, L3DynamicIPUnbindMessage>
    {
        public L3DynamicIPUnbind_Response_ClientMacFieldDescriptor()
            : base("ClientMac", "Client MAC", "Client MAC address")
        {
        }

        public override MacAddress GetValue(L3DynamicIPUnbindMessage parent) { return parent.ClientMac; }
        public override void SetValue(L3DynamicIPUnbindMessage parent, MacAddress value) { parent.ClientMac = value; }
    }

    internal class L3DynamicIPUnbind_Response_ClientIpFieldDescriptor : FieldDescriptor<IpAddress, L3DynamicIPUnbindMessage>
    {
        public L3DynamicIPUnbind_Response_ClientIpFieldDescriptor()
            : base("ClientIp", "Client IP", "Client IP address")
        {
        }

        public override IpAddress GetValue(L3DynamicIPUnbindMessage parent) { return parent.ClientIp; }
        public override void SetValue(L3DynamicIPUnbindMessage parent, IpAddress value) { parent.ClientIp = value; }
    }

    internal class L3DynamicIPUnbind_Response_VidFieldDescriptor : FieldDescriptor<UInt16, L3DynamicIPUnbindMessage>
    {
        public L3DynamicIPUnbind_Response_VidFieldDescriptor()
            : base("Vid", "Vid", "Network VLAN ID")
        {
        }

        public override ushort GetValue(L3DynamicIPUnbindMessage parent) { return parent.Vid; }
        public override void SetValue(L3DynamicIPUnbindMessage parent, ushort value) { parent.Vid = value; }
    }

    #endregion FieldDescriptors
}
