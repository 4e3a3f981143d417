using OltCommunicationLib;
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Delete OLT IPv6 static bindings
    /// </summary>
    public sealed class DeleteIpv6StaticBindingsRequest : PackableBase, IMessageRequest, IEquatable<DeleteIpv6StaticBindingsRequest>
    {
        /// <summary>
        /// The delete request and its response share this ID, and the descriptor repeats it.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x01E6; } }

        /// <summary>
        /// Destination ID
        /// </summary>
        private UInt16 destID;

        /// <summary>
        /// Prefix length (0 indicates the next field is a full IP address, not a prefix)
        /// </summary>
        private Byte prefixLen;

        /// <summary>
        /// IPv6 address/prefix -- null implies 'all addresses'
        /// </summary>
        private Ipv6Address addr;
        
        /// <summary>
        /// Initialize DeleteIpv6StaticBindingsRequest to default values
        /// </summary>
        public DeleteIpv6StaticBindingsRequest()
        {
            this.destID = 0;
            this.prefixLen = 0;
            // The setter refuses null, so Addr is never null. Starting with an address object also
            // lets Unpack fill it in place.
            this.addr = new Ipv6Address();
        }

        /// <summary>
        /// Initialize DeleteIpv6StaticBindingsRequest to specific values
        /// </summary>
        /// <param name="destID">Destination ID</param>
        /// <param name="prefixLen">Prefix length (0 indicates the next field is a full IP address, not a prefix)</param>
        /// <param name="addr">IPv6 address/prefix -- null implies 'all addresses'</param>
        public DeleteIpv6StaticBindingsRequest(UInt16 destID, Byte prefixLen, Ipv6Address addr)
        : this()
        {
            this.DestID = destID;
            this.PrefixLen = prefixLen;
            // Assigning through the property means a null addr makes the constructor throw
            // ArgumentNullException.
            this.Addr = addr;
        }

        /// <summary>
        /// Destination ID
        /// </summary>
        public UInt16 DestID { get { return destID; } set { destID = value; } }

        /// <summary>
        /// Prefix length (0 indicates the next field is a full IP address, not a prefix)
        /// </summary>
        public Byte PrefixLen { get { return prefixLen; } set { prefixLen = value; } }

        /// <summary>
        /// IPv6 address/prefix -- null implies 'all addresses'
        /// </summary>
        public Ipv6Address Addr { get { return addr; } set { 
            // Because null is refused here, Pack, Equals and Clone can dereference Addr without a
            // check.
            if(value == null) throw new ArgumentNullException();
            addr = value; } }

        /// <summary>
        /// Wrapper to hide inherited methods
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                :base(result)
            {
                // A successful reply must echo the DestID that was sent, so a reply for another
                // destination raises an exception.
                if(IsSuccess && !Request.DestID.Equals(Response.DestID))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
            }

            new public DeleteIpv6StaticBindingsRequest Request { get { return (DeleteIpv6StaticBindingsRequest)base.Request; } }
            new public DeleteIpv6StaticBindingsResponse Response { get { return (DeleteIpv6StaticBindingsResponse)base.Response; } }
        }

        /// <summary>
        /// Send DeleteIpv6StaticBindingsRequest request; wait for DeleteIpv6StaticBindingsResponse response message with configured timeout
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteIpv6StaticBindingsResponse()));
        }

        /// <summary>
        /// Send DeleteIpv6StaticBindingsRequest request; wait for DeleteIpv6StaticBindingsResponse response message with configured timeout
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteIpv6StaticBindingsResponse(), timeout));
        }

        /// <summary>
        /// Send DeleteIpv6StaticBindingsRequest request; wait for DeleteIpv6StaticBindingsResponse response message with configured timeout
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteIpv6StaticBindingsResponse(), timeoutMs));
        }
         
        /// <summary>
        /// Tests for equality with given object
        /// </summary>
        /// <param name="other">DeleteIpv6StaticBindingsRequest to compare against</param>
        /// <returns>true if equal, false otherwise</returns>
        public bool Equals(DeleteIpv6StaticBindingsRequest other)
        {
            if (other == null)
                return false;

            // Addr is compared through object.Equals, so the result depends on how Ipv6Address
            // overrides Equals.
            return (this.DestID.Equals(other.DestID) &&
                    this.PrefixLen.Equals(other.PrefixLen) &&
                    ((object)this.Addr).Equals(other.Addr));
        }

        /// <summary>
        /// Write current DeleteIpv6StaticBindingsRequest to a byte writer
        /// </summary>
        /// <param name="writer">Byte writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID); // DestID 
            // PrefixLen is written as a single byte, so its value runs from 0 to 255.
            writer.Write(PrefixLen); // PrefixLen
            ((IBytePackable)Addr).Pack(writer); // Addr 
        }

        /// <summary>
        /// Loads current DeleteIpv6StaticBindingsRequest from a byte reader
        /// </summary>
        /// <param name="reader">Byte reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16(); // DestID 
            this.PrefixLen = reader.ReadByte(); // PrefixLen
            ((IBytePackable)Addr).Unpack(reader); // Addr 
        }

        /// <summary>
        /// Calculates and returns the byte length needed for current DeleteIpv6StaticBindingsRequest
        /// </summary>
        /// <returns>Byte length needed for current DeleteIpv6StaticBindingsRequest</returns>
        public int GetByteLength()
        {
            int length = 0;

            length += 2; // DestID
            length ++; // PrefixLen
            // Example: 2 + 1 + 16 gives 19 bytes on every request, whatever PrefixLen is.
            length += 16; // Addr

            return length;
        }

        /// <summary>
        /// Creates a deep copy of current DeleteIpv6StaticBindingsRequest
        /// </summary>
        /// <returns>Copy of current DeleteIpv6StaticBindingsRequest</returns>
        public DeleteIpv6StaticBindingsRequest Clone()
        {
            DeleteIpv6StaticBindingsRequest clone = new DeleteIpv6StaticBindingsRequest();
            clone.DestID = this.DestID;
            clone.PrefixLen = this.PrefixLen;
            // The address is cloned so that the copy and the original never share one mutable
            // Ipv6Address.
            clone.Addr = this.Addr.Clone();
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
