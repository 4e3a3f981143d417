namespace Ixnedex.Host.Messages.Tip { 
    using System;
    using System.Linq;
    using System.IO;
    using System.Net.NetworkInformation;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    

    /// <summary>
    /// Message class used for PPPoE Session Bind (for Legacy Bridging Modes) messages.
    /// </summary>
    public sealed class PppoeSessionBindForLegacyBridgingModesMessage : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, System.ICloneable, System.IEquatable<PppoeSessionBindForLegacyBridgingModesMessage>
    {
        /// <summary>
        /// The packed layout is link (6 bytes), client MAC (6), session ID (2) and VLAN ID (2),
        /// which makes 16 bytes in all.
        /// </summary>
        private Utilities.MacAddress link;
        private Utilities.MacAddress clientMac;
        private System.UInt16 sessionId;
        private System.UInt16 vid;

        /// <summary>
        /// Initializes a new instance of the <see cref="PppoeSessionBindForLegacyBridgingModesMessage"/> class.
        /// </summary>
        public PppoeSessionBindForLegacyBridgingModesMessage()
        {
            // Both addresses start as fresh instances, so Unpack can fill them in place without a
            // null check.
            link = new Utilities.MacAddress();
            clientMac = new Utilities.MacAddress();
            sessionId = 0;
            vid = 0;
        }
        
        /// <summary>
        /// Gets or sets OLT logical link associated with client
        /// </summary>
        public Utilities.MacAddress Link
        {
            get
            {
                return this.link;
            }
            set
            {
                // Null is refused so that Pack, Unpack, Equals and Clone can call on Link without
                // checking it.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                else
                {
                    this.link = value;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets Client MAC address
        /// </summary>
        public Utilities.MacAddress ClientMac
        {
            get
            {
                return this.clientMac;
            }
            set
            {
                // Null is refused for the same reason as Link.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                else
                {
                    this.clientMac = value;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets Client PPPoE session ID
        /// </summary>
        public System.UInt16 SessionId
        {
            get
            {
                return this.sessionId;
            }
            set
            {
                this.sessionId = value;
            }
        }
        
        /// <summary>
        /// Gets or sets Network VLAN ID
        /// </summary>
        public System.UInt16 Vid
        {
            get
            {
                return this.vid;
            }
            set
            {
                this.vid = value;
            }
        }

        /// <summary>
        /// Gets message ID.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                // This value must match the descriptor's MessageID, 32785.
                return 32785;
            }
        }
        
        /// <summary>
        /// Test for equality with.
        /// </summary>
        /// <param name="other">Other message.</param>
        /// <returns>True if equal; false otherwise.</returns>
        public bool Equals(PppoeSessionBindForLegacyBridgingModesMessage other)
        {
            if (other == null)
            {
                return false;
            }
            
            // The nested tests return true only when all four fields are equal, and false as soon
            // as one differs.
            if (this.Link.Equals(other.Link))
            {
            
            if (this.ClientMac.Equals(other.ClientMac))
            {
            
            if (this.SessionId.Equals(other.SessionId))
            {
            
            if (this.Vid.Equals(other.Vid))
            {
                return true;            }
            }
            }
            }
            
            return false;
        }
        
        /// <summary>
        /// Write the message to a binary stream.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The write order is part of the wire format and must match Unpack and the field order
            // in the descriptor.
            this.Link.Pack(writer);
            this.ClientMac.Pack(writer);
            // BinaryWriter writes ushort little-endian, so a value of 0x1234 is written as the
            // bytes 34 12.
            writer.Write(this.SessionId);
            writer.Write(this.Vid);
        }

        /// <summary>
        /// Read the message from a binary stream.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The addresses are read into the existing instances, so any reference taken earlier
            // from Link or ClientMac will see the new bytes.
            this.Link.Unpack(reader)
;
            this.ClientMac.Unpack(reader)
;
            // The read order mirrors Pack; an EndOfStreamException is raised if fewer than 16
            // bytes remain.
            this.SessionId = reader.ReadUInt16()
;
            this.Vid = reader.ReadUInt16()
;
        
        }

        /// <summary>
        /// Get the number of bytes in the packed representation of the message.
        /// </summary>
        /// <returns>The number of bytes.</returns>
        public int GetByteLength()
        {
            // The sum is 6 + 6 + 2 + 2 = 16, and it has to be kept in step with Pack.
            int length = 0;
            length += 6;
            length += 6;
            length += 2;
            length += 2;
            return length;
        }
        
        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        /// <returns>A copy of the message.</returns>
        public PppoeSessionBindForLegacyBridgingModesMessage Clone()
        {
            PppoeSessionBindForLegacyBridgingModesMessage copy = new PppoeSessionBindForLegacyBridgingModesMessage();
            // The addresses are cloned so the copy shares no mutable state with the original.
            copy.Link = this.Link.Clone();
            copy.ClientMac = this.ClientMac.Clone();
            copy.SessionId = this.SessionId;
            copy.Vid = this.Vid;
            return copy;
        }
        
        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        /// <returns>A copy of the message.</returns>
        object System.ICloneable.Clone()
        {
          return this.Clone();
        }
    }
}
