using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Sent by the OLT when a PPPoE session binding has been removed.
    /// </summary>
    public class PppoeSessionUnbindMessage : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<PppoeSessionUnbindMessage>
    {
        #region Backing Fields

        /// <summary>
        /// Fields in wire order: link (10 bytes), MAC (6), session ID (2) and VLAN ID (2).
        /// </summary>
        private LogLink link;
        private MacAddress clientMac;
        private UInt16 sessionId;
        private UInt16 vid;
        #endregion

        /// <summary>
        /// Create a new PppoeSessionUnbindMessage instance and assign the default values.
        /// </summary>
        public PppoeSessionUnbindMessage()
        {
            // Reference fields start as new objects, so Pack and Equals never see null on a new
            // message.
            this.link = new LogLink();
            this.clientMac = new MacAddress();
            this.sessionId = 0;
            this.vid = 0;
        }
        /// <summary>
        /// OLT logical link associated with client
        /// </summary>
        public LogLink Link
        {
            get
            {
                return this.link;
            }
            set
            {
                // Checked before the null test, so assigning null while the current link is null
                // would return quietly instead of throwing.
                if (value == this.Link)
                {
                    return;
                }

                // Null is rejected because Pack, Equals and Clone all dereference this field.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// Client MAC address
        /// </summary>
        public MacAddress ClientMac
        {
            get
            {
                return this.clientMac;
            }
            set
            {
                if (value == this.ClientMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.clientMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
            }
        }

        /// <summary>
        /// Client PPPoE session ID
        /// </summary>
        public UInt16 SessionId
        {
            get
            {
                return this.sessionId;
            }
            set
            {
                if (value == this.SessionId)
                {
                    return;
                }

                this.sessionId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionId"));
            }
        }

        /// <summary>
        /// Network VLAN ID
        /// </summary>
        public UInt16 Vid
        {
            get
            {
                return this.vid;
            }
            set
            {
                if (value == this.Vid)
                {
                    return;
                }

                this.vid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
            }
        }

        /// <summary>
        /// Gets the MessageID of the parsed message.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // The high bit is set in this ID, unlike the request and response IDs in the other
            // messages.
            get { return (UInt16)0x8012; }
        }

        /// <summary>
        /// Determines if this message is the same as another.
        /// </summary>
        /// <param name="other">The message this message will be compared to.</param>
        /// <returns>Returns true if the meesages are equal.</returns>
        public bool Equals(PppoeSessionUnbindMessage other)
        {
            if (other == null)
            {
                return false;
            }
            // Depends on the Equals methods of LogLink and MacAddress to compare their values.
            if ((this.Link.Equals(other.Link)) &&
                (this.ClientMac.Equals(other.ClientMac)) &&
                (this.SessionId.Equals(other.SessionId)) &&
                (this.Vid.Equals(other.Vid)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Packs all the fields in this message into binary format.
        /// </summary>
        /// <param name="writer">A <see cref="BinaryWriter"/> in the correct byte order to write into.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            this.ClientMac.Pack(writer);
            writer.Write(this.SessionId);
            writer.Write(this.Vid);
        }

        /// <summary>
        /// Unpacks all the fields in this message from binary format.
        /// </summary>
        /// <param name="reader">A <see cref="BinaryReader"/> in the correct byte order to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // A link failure keeps the inner failure path, so the error can name the nested
            // subfield that failed; other exception types are not caught here.
            try { this.Link.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("Link", ex.FailurePath); }
            // Link and ClientMac unpack into their existing objects rather than new ones, so any
            // caller holding them sees the change without a change event.
            try { this.ClientMac.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("ClientMac"); }
            try { this.SessionId = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("SessionId"); }
            try { this.Vid = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Vid"); }
        }

        /// <summary>
        /// Gets the number of bytes required to store this message in serialized form.
        /// </summary>
        /// <returns>Returns the byte length of this message.</returns>
        public virtual int GetByteLength()
        {
            int _length = 0;
            // Fixed sizes for Link and ClientMac, giving 10 + 6 + 2 + 2 = 20 bytes in all. These
            // numbers must agree with what their Pack methods write.
            _length += 10; // Link
            _length += 6; // ClientMac
            _length += sizeof(UInt16); // SessionId
            _length += sizeof(UInt16); // Vid
            return _length;
        }
        #region ICloneable Members

        /// <summary>
        /// Creates a swallow copy of this message.
        /// </summary>
        /// <returns>Returns a new message with identical values to this one.</returns>
        public PppoeSessionUnbindMessage Clone()
        {
            var result = new PppoeSessionUnbindMessage();
            // Link and MAC are cloned, so the copy can be changed without affecting this message.
            result.Link = this.Link.Clone();
            result.ClientMac = this.ClientMac.Clone();
            result.SessionId = this.SessionId;
            result.Vid = this.Vid;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    internal class PppoeSessionUnbindDescriptor : MessageDescriptor
    {
        #region Constructor

        /// <summary>
        /// The request type is null because the OLT sends this message unprompted, and nothing
        /// requests it.
        /// </summary>
        public PppoeSessionUnbindDescriptor()
            : base(null,
                typeof(PppoeSessionUnbindMessage),
                0x8012,
                "PppoeSessionUnbind",
                "PPPoE Session Unbind",
                "Sent by the OLT when a PPPoE session binding has been removed",
                Categories.Layer3)
        {
        }

        #endregion
        #region Message Converters
        /// <summary>
        /// A generator of converters that can convert the request message into a new message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // This message has no paired request, so no conversion is offered in either
                // direction.
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// A generator of converters that can convert the response message into a new message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        #endregion

        #region Field Descriptor Generator
        /// <summary>
        /// A generator of all the fields that this message contains.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PppoeSessionUnbind_Response_LinkFieldDescriptor(),
                new PppoeSessionUnbind_Response_ClientMacFieldDescriptor(),
                new PppoeSessionUnbind_Response_SessionIdFieldDescriptor(),
                new PppoeSessionUnbind_Response_VidFieldDescriptor()
            };
        }

        /// <summary>
        /// A generator of the fields that the response message contains.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PppoeSessionUnbind_Response_LinkFieldDescriptor(),
                new PppoeSessionUnbind_Response_ClientMacFieldDescriptor(),
                new PppoeSessionUnbind_Response_SessionIdFieldDescriptor(),
                new PppoeSessionUnbind_Response_VidFieldDescriptor()
            };
        }
        #endregion

    }

    internal class PppoeSessionUnbind_Response_LinkFieldDescriptor : FieldDescriptor<LogLink, PppoeSessionUnbindMessage>
    {
        public PppoeSessionUnbind_Response_LinkFieldDescriptor()
            : base("Link",
            "Link",
            "OLT logical link associated with client")
        {
        }
        public override LogLink GetValue(PppoeSessionUnbindMessage parent)
        {
            return parent.Link;
        }
        public override void SetValue(PppoeSessionUnbindMessage parent, LogLink value)
        {
            // Goes through the property setter, so tooling cannot set a null link or MAC; the
            // setter throws ArgumentNullException.
            parent.Link = value;
        }
    }

    internal class PppoeSessionUnbind_Response_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, PppoeSessionUnbindMessage>
    {
        public PppoeSessionUnbind_Response_ClientMacFieldDescriptor()
            : base("ClientMac",
            "Client MAC",
            "Client MAC address")
        {
        }
        public override MacAddress GetValue(PppoeSessionUnbindMessage parent)
        {
            return parent.ClientMac;
        }
        public override void SetValue(PppoeSessionUnbindMessage parent, MacAddress value)
        {
            parent.ClientMac = value;
        }
    }

    internal class PppoeSessionUnbind_Response_SessionIdFieldDescriptor : FieldDescriptor<UInt16, PppoeSessionUnbindMessage>
    {
        public PppoeSessionUnbind_Response_SessionIdFieldDescriptor()
            : base("SessionId",
            "Session ID",
            "Client PPPoE session ID")
        {
        }
        public override UInt16 GetValue(PppoeSessionUnbindMessage parent)
        {
            return parent.SessionId;
        }
        public override void SetValue(PppoeSessionUnbindMessage parent, UInt16 value)
        {
            parent.SessionId = value;
        }
    }

    internal class PppoeSessionUnbind_Response_VidFieldDescriptor : FieldDescriptor<UInt16, PppoeSessionUnbindMessage>
    {
        public PppoeSessionUnbind_Response_VidFieldDescriptor()
            : base("Vid",
            "Vid",
            "Network VLAN ID")
        {
        }
        public override UInt16 GetValue(PppoeSessionUnbindMessage parent)
        {
            return parent.Vid;
        }
        public override void SetValue(PppoeSessionUnbindMessage parent, UInt16 value)
        {
            parent.Vid = value;
        }
    }
}
