using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to message 503. Only DestID comes back, so success is judged by the send result plus
    /// the DestID echo.
    /// </summary>
    public sealed class SetIpv4DhcpOption82DataForDestinationResponse : PackableBase, IMessageResponse, IEquatable<SetIpv4DhcpOption82DataForDestinationResponse>
    {
        private UInt16 destID;


        /// <summary>
        /// Initialize a new instance of SetIpv4DhcpOption82DataForDestinationResponse.
        /// </summary>
        public SetIpv4DhcpOption82DataForDestinationResponse()
        {
            this.destID = 0;
        }

        /// <summary>
        /// Gets or sets ushort DestID.
        /// </summary>
        public UInt16 DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 503; }
        }

        public bool Equals(SetIpv4DhcpOption82DataForDestinationResponse other)
        {
            if(other == null) { return false; }
            return (this.DestID.Equals(other.DestID)
                    );
        }

        /// <summary>
        /// Serializes this instance to the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The whole payload is DestID as 2 bytes, matching GetByteLength.
            writer.Write(this.DestID);
        }

        /// <summary>
        /// Deserializes this instance from the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Any bytes after DestID are left unread in the stream.
            this.DestID = reader.ReadUInt16();
        }

        /// <summary>
        /// Gets the byte length of this instance.
        /// </summary>
        /// <returns>
        /// The byte length of this instance.
        /// </returns>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            return length;
        }

        /// <summary>
        /// Create a deep clone of this instance.
        /// </summary>
        /// <returns>A new instance of a copy of this instance.</returns>
        public SetIpv4DhcpOption82DataForDestinationResponse Clone()
        {
            SetIpv4DhcpOption82DataForDestinationResponse copy = new SetIpv4DhcpOption82DataForDestinationResponse();
            copy.DestID = this.DestID;
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Creates a request message that matches this response.
        /// </summary>
        /// <returns>
        /// A request message that matches this response.
        /// </returns>
        public GetIpv4DhcpOption82DataForDestinationRequest ToGetRequest()
        {
            // Builds a Get that reads back the destination just written, so the written data can
            // be checked.
            GetIpv4DhcpOption82DataForDestinationRequest result = new GetIpv4DhcpOption82DataForDestinationRequest();
            result.DestID = this.DestID;
            return result;
        }
    }
}
