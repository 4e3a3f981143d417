namespace Ixnedex.Host.Messages.Tip { 
    using System;
    using System.Linq;
    using System.IO;
    using System.Net.NetworkInformation;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    

    /// <summary>
    /// Message class used for PPPoE Session Unbind (for Legacy Bridging Modes) messages.
    /// </summary>
    public sealed class PppoeSessionUnbindForLegacyBridgingModesMessage : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, System.ICloneable, System.IEquatable<PppoeSessionUnbindForLegacyBridgingModesMessage>
    {
        /// <summary>
        /// The layout is the same as the bind message, 6 + 6 + 2 + 2 = 16 bytes; only the message
        /// ID tells the two apart.
        /// </summary>
        private Utilities.MacAddress link;
        private Utilities.MacAddress clientMac;
        private System.UInt16 sessionId;
        private System.UInt16 vid;

        /// <summary>
        /// Initializes a new instance of the <see cref="PppoeSessionUnbindForLegacyBridgingModesMessage"/> class.
        /// </summary>
        public PppoeSessionUnbindForLegacyBridgingModesMessage()
        {
            // The addresses are created up front, so Unpack can fill them in place.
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
                // Null is refused so that the other members can call on Link without a check.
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
                // This value must match the descriptor's MessageID, 32786.
                return 32786;
            }
        }
        
        /// <summary>
        /// Test for equality with.
        /// </summary>
        /// <param name="other">Other message.</param>
        /// <returns>True if equal; false otherwise.</returns>
        public bool Equals(PppoeSessionUnbindForLegacyBridgingModesMessage other)
        {
            if (other == null)
            {
                return false;
            }
            
            // The method returns true only when all four fields are equal.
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
            // The write order is part of the wire format and must match Unpack.
            this.Link.Pack(writer);
            this.ClientMac.Pack(writer);
            // The ushort values are written little-endian by BinaryWriter.
            writer.Write(this.SessionId);
            writer.Write(this.Vid);
        }

        /// <summary>
        /// Read the message from a binary stream.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The addresses are read into the existing instances, so any outside reference to them
            // will see the new bytes.
            this.Link.Unpack(reader)
;
            this.ClientMac.Unpack(reader)
;
            // An EndOfStreamException is raised if fewer than 16 bytes remain.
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
        public PppoeSessionUnbindForLegacyBridgingModesMessage Clone()
        {
            PppoeSessionUnbindForLegacyBridgingModesMessage copy = new PppoeSessionUnbindForLegacyBridgingModesMessage();
            // The addresses are cloned so the copy does not share them with the original.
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
