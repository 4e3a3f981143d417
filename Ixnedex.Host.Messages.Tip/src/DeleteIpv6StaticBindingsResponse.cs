using OltCommunicationLib;
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The delete reply carries only the echoed DestID and no result data.
    /// </summary>
    public sealed class DeleteIpv6StaticBindingsResponse : PackableBase, IMessageResponse, IEquatable<DeleteIpv6StaticBindingsResponse>
    {
        /// <summary>
        /// This must match the ID of DeleteIpv6StaticBindingsRequest and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x01E6; } }

        /// <summary>
        /// Destination ID
        /// </summary>
        private UInt16 destID;
        
        /// <summary>
        /// Initialize DeleteIpv6StaticBindingsResponse to default values
        /// </summary>
        public DeleteIpv6StaticBindingsResponse()
        {
            this.destID = 0;
        }

        /// <summary>
        /// Destination ID
        /// </summary>
        public UInt16 DestID { get { return destID; } set { destID = value; } }

        /// <summary>
        /// Tests for equality with given object
        /// </summary>
        /// <param name="other">DeleteIpv6StaticBindingsResponse to compare against</param>
        /// <returns>true if equal, false otherwise</returns>
        public bool Equals(DeleteIpv6StaticBindingsResponse other)
        {
            if (other == null)
                return false;

            // DestID is the reply's only field, so it alone decides equality.
            return (this.DestID.Equals(other.DestID));
        }

        /// <summary>
        /// Write current DeleteIpv6StaticBindingsResponse to a byte writer
        /// </summary>
        /// <param name="writer">Byte writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Two bytes, least significant first, the same layout the request uses for DestID.
            writer.Write(DestID); // DestID 
        }

        /// <summary>
        /// Loads current DeleteIpv6StaticBindingsResponse from a byte reader
        /// </summary>
        /// <param name="reader">Byte reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16(); // DestID 
        }

        /// <summary>
        /// Calculates and returns the byte length needed for current DeleteIpv6StaticBindingsResponse
        /// </summary>
        /// <returns>Byte length needed for current DeleteIpv6StaticBindingsResponse</returns>
        public int GetByteLength()
        {
            int length = 0;

            length += 2; // DestID

            return length;
        }

        /// <summary>
        /// Creates a deep copy of current DeleteIpv6StaticBindingsResponse
        /// </summary>
        /// <returns>Copy of current DeleteIpv6StaticBindingsResponse</returns>
        public DeleteIpv6StaticBindingsResponse Clone()
        {
            DeleteIpv6StaticBindingsResponse clone = new DeleteIpv6StaticBindingsResponse();
            // A value copy is enough for a deep copy.
            clone.DestID = this.DestID;
            return clone;
        }

        /// <summary>
        /// Creates a deep copy of current object
        /// </summary>
        /// <returns>Copy of current object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
