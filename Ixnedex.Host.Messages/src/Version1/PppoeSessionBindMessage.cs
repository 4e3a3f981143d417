using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Message 32785 is sent unrequested by the OLT when a PPPoE session binding completes. Its
    /// fixed size is 20 bytes.
    /// </summary>
    public class PppoeSessionBindMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<PppoeSessionBindMessage>
    {

        /// <summary>
        /// Field for Link
        /// </summary>
        private LogLink link;

        /// <summary>
        /// Field for ClientMac
        /// </summary>
        private MacAddress clientMac;

        /// <summary>
        /// Field for SessionId
        /// </summary>
        private ushort sessionId;

        /// <summary>
        /// Field for Vid
        /// </summary>
        private ushort vid;

        /// <summary>
        /// Initializes a new PPPoE Session Bind message
        /// </summary>
        public PppoeSessionBindMessage()
        {
            this.link = new LogLink();
            this.clientMac = new MacAddress();
            this.sessionId = 0;
            this.vid = 0;
        }

        /// <summary>
        /// Gets or sets the OLT logical link associated with client
        /// </summary>
        public LogLink Link
        {
            get
            {
                return this.link;
            }
            set
            {
                if ((Object)value == (Object)this.Link)
                    return;
                if ((Object)value == null)
                    throw new ArgumentNullException();

                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// Gets or sets the Client MAC address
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
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                this.clientMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
            }
        }

        /// <summary>
        /// Gets or sets the Client PPPoE session ID
        /// </summary>
        public ushort SessionId
        {
            get
            {
                return this.sessionId;
            }
            set
            {
                if (value == this.SessionId)
                    return;
                this.sessionId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SessionId"));
            }
        }

        /// <summary>
        /// Gets or sets the Network VLAN ID
        /// </summary>
        public ushort Vid
        {
            get
            {
                return this.vid;
            }
            set
            {
                if (value == this.Vid)
                    return;
                this.vid = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
            }
        }

        /// <summary>
        /// Gets the messageID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This must match the ID given in PppoeSessionBindDescriptor.
                return (ushort)32785u;
            }
        }

        /// <summary>
        /// Determines if the two PPPoE Session Bind messages are equal
        /// </summary>
        /// <param name="other">PPPoE Session Bind object to compare to</param>
        /// <returns>True if the PPPoE Session Bind messages are equal</returns>
        public bool Equals(PppoeSessionBindMessage other)
        {
            // Cheap check first
            if (other == null)
                return false;

            // Standard fields
            // Bail out early if we can
            if (!this.Link.Equals(other.Link))
                return false;
            if (!this.ClientMac.Equals(other.ClientMac))
                return false;
            if (!this.SessionId.Equals(other.SessionId))
                return false;
            return this.Vid.Equals(other.Vid);
        }

        /// <summary>
        /// Writes the PPPoE Session Bind message to the binary writer
        /// </summary>
        /// <param name="writer">Writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is Link (10 bytes), ClientMac (6), SessionId (2), Vid (2), and Unpack
            // reads in that same order.
            this.Link.Pack(writer);
            this.ClientMac.Pack(writer);
            writer.Write(this.SessionId);
            writer.Write(this.Vid);
        }

        /// <summary>
        /// Reads the PPPoE Session Bind message from the binary reader
        /// </summary>
        /// <param name="reader">Reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Link", e.FailurePath);
            }
            try
            {
                this.ClientMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClientMac");
            }
            try
            {
                this.SessionId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SessionId");
            }
            try
            {
                this.Vid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Vid");
            }
        }
        /// <summary>
        /// Adds up to 20 bytes: 10 + 6 + 2 + 2. This total must stay in step with what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLen = 0;
            byteLen += 10;
            byteLen += 6;
            byteLen += 2;
            byteLen += 2;
            return byteLen;
        }

        /// <summary>
        /// Makes a shallow clone of this PPPoE Session Bind message: all fields in the message are cloned except for lists which are simply copied except for standard strings which are immutable
        /// </summary>
        /// <returns>A shallow clone of the PPPoE Session Bind message</returns>
        public PppoeSessionBindMessage Clone()
        {
            PppoeSessionBindMessage clonedObject = new PppoeSessionBindMessage();
            clonedObject.Link = this.Link.Clone();
            clonedObject.ClientMac = this.ClientMac.Clone();
            clonedObject.SessionId = this.SessionId;
            clonedObject.Vid = this.Vid;
            return clonedObject;
        }

        /// <summary>
        /// Implicit interface implementation for the clone message
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
