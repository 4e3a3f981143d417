namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Specifies handling rules for a domain.
    /// </summary>
    public sealed class SetDomainVersion1Response : PackableBase, IMessageResponse, IEquatable<SetDomainVersion1Response>
    {
        /// <summary>
        /// Backing field for Id.
        /// </summary>
        private ushort id;

        /// <summary>
        /// Initializes a new instance of the SetDomainVersion1Response class.
        /// </summary>
        public SetDomainVersion1Response()
        {
            this.id = 0;
        }

        /// <summary>
        /// Gets or sets Id
        /// </summary>
        public ushort Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Gets the Message ID of this message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x017c;
            }
        }

        /// <summary>
        /// Determines whether the specified SetDomainVersion1Response is equal to the current SetDomainVersion1Response.
        /// </summary>
        /// <param name="other">The SetDomainVersion1Response to compare with the current SetDomainVersion1Response.</param>
        /// <returns>true if the specified SetDomainVersion1Response is equal to the current SetDomainVersion1Response; otherwise, false.</returns>
        public bool Equals(SetDomainVersion1Response other)
        {
            if (other == null)
            {
                return false;
            }

            // Id is the only field, so two responses are equal exactly when their Ids match.
            return this.Id.Equals(other.Id);
        }

        #region IBytePackable and IPackable

        /// <summary>
        /// Serializes the current message part to a binary data stream.
        /// </summary>
        /// <param name="writer">A BinaryWriter instance, which uses a stream and Encoding class instance.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The response body on the wire is just the two-byte Id that echoes the request, and
            // SendResult compares it against the request's Id.
            writer.Write(this.Id);
        }

        /// <summary>
        /// Deserializes the current message part from a binary data stream.
        /// </summary>
        /// <param name="reader">A BinaryReader instance, which uses a stream and Encoding class instance.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpack reads exactly the two bytes that Pack writes and nothing else.
            this.Id = reader.ReadUInt16();
        }

        /// <summary>
        /// Returns the length of the current message part if it was to be packed out.
        /// </summary>
        /// <returns>The integer length (in bytes).</returns>
        public int GetByteLength()
        {
            int len = 0;

            // Two bytes, which must stay in step with what Pack and Unpack handle.
            len += 2; // count Id 

            return len;
        }
        #endregion

        #region ICloneable

        /// <summary>
        /// Creates a new SetDomainVersion1Response instance as a copy of the current SetDomainVersion1Response.
        /// </summary>
        /// <returns>The new SetDomainVersion1Response instance.</returns>
        public SetDomainVersion1Response Clone()
        {
            var ret = new SetDomainVersion1Response();
            ret.Id = this.Id;
            return ret;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        /// <filterpriority>2</filterpriority>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Generates a new GetDomainVersion1Request message with the same content as the current SetDomainVersion1Response.
        /// </summary>
        /// <returns>The new GetDomainVersion1Request instance.</returns>
        public GetDomainVersion1Request ToGetRequest()
        {
            // Only the Id is carried over to the get request, because the response holds no other
            // domain content to copy.
            var ret = new GetDomainVersion1Request();
            ret.Id = this.Id;
            return ret;
        }
    }
}
