using System;
using System.IO;
using System.Linq;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A response to a GetDomainRuleBlockUsageRequest message.
    /// </summary>
    public sealed class GetDomainRuleBlockUsageResponse : MessageFramework.PackableBase, MessageFramework.IMessageResponse, IEquatable<GetDomainRuleBlockUsageResponse>
    {
        #region Private Members

        /// <summary>
        /// Domain ID from 0-3 are valid
        /// </summary>
        private ushort domainID;

        /// <summary>
        /// Number of downstream entries allocated
        /// </summary>
        private byte downstreamEntriesAllocated;

        /// <summary>
        /// Number of downstream entries free
        /// </summary>
        private byte downstreamEntriesFree;

        /// <summary>
        /// Number of flooding entries allocated
        /// </summary>
        private byte floodingEntriesAllocated;

        /// <summary>
        /// Number of flooding entries free
        /// </summary>
        private byte floodingEntriesFree;

        /// <summary>
        /// Number of upstream entries allocated
        /// </summary>
        private byte upstreamEntriesAllocated;

        /// <summary>
        /// Number of upstream entries free
        /// </summary>
        private byte upstreamEntriesFree;        

        #endregion
        
        /// <summary>
        /// Constructor for new messages.
        /// </summary>
        public GetDomainRuleBlockUsageResponse()
        {
            // Every count starts at 0, so a response that has not been unpacked reports no
            // allocated and no free blocks.
            domainID = 0;
            downstreamEntriesAllocated = 0;
            downstreamEntriesFree = 0;
            floodingEntriesAllocated = 0;
            floodingEntriesFree = 0;
            upstreamEntriesAllocated = 0;
            upstreamEntriesFree = 0;
        }
        
        /// <summary>
        /// Value of the DomainID field in this message.
        /// </summary>
        /// <remarks>Domain ID from 0-3 are valid<br />Depending on what opcode this message has, this is located at:<br />GetDomainRuleBlockUsageRequest: Bytes 0-1, length 2<br />GetDomainRuleBlockUsageResponse: Bytes 0-1, length 2</remarks>
        public ushort DomainID
        {
            get
            {
                return domainID;
            }
            set
            {
                domainID = value;
            }
        }

        /// <summary>
        /// Value of the DownstreamEntriesAllocated field in this message.
        /// </summary>
        /// <remarks>Number of downstream entries allocated<br />Depending on what opcode this message has, this is located at:<br />GetDomainRuleBlockUsageResponse: Byte 2, length 1</remarks>
        public byte DownstreamEntriesAllocated
        {
            get
            {
                return downstreamEntriesAllocated;
            }
            set
            {
                downstreamEntriesAllocated = value;
            }
        }

        /// <summary>
        /// Value of the DownstreamEntriesFree field in this message.
        /// </summary>
        /// <remarks>Number of downstream entries free<br />Depending on what opcode this message has, this is located at:<br />GetDomainRuleBlockUsageResponse: Byte 3, length 1</remarks>
        public byte DownstreamEntriesFree
        {
            get
            {
                return downstreamEntriesFree;
            }
            set
            {
                downstreamEntriesFree = value;
            }
        }

        /// <summary>
        /// Value of the FloodingEntriesAllocated field in this message.
        /// </summary>
        /// <remarks>Number of flooding entries allocated<br />Depending on what opcode this message has, this is located at:<br />GetDomainRuleBlockUsageResponse: Byte 4, length 1</remarks>
        public byte FloodingEntriesAllocated
        {
            get
            {
                return floodingEntriesAllocated;
            }
            set
            {
                floodingEntriesAllocated = value;
            }
        }

        /// <summary>
        /// Value of the FloodingEntriesFree field in this message.
        /// </summary>
        /// <remarks>Number of flooding entries free<br />Depending on what opcode this message has, this is located at:<br />GetDomainRuleBlockUsageResponse: Byte 5, length 1</remarks>
        public byte FloodingEntriesFree
        {
            get
            {
                return floodingEntriesFree;
            }
            set
            {
                floodingEntriesFree = value;
            }
        }

        /// <summary>
        /// Value of the UpstreamEntriesAllocated field in this message.
        /// </summary>
        /// <remarks>Number of upstream entries allocated<br />Depending on what opcode this message has, this is located at:<br />GetDomainRuleBlockUsageResponse: Byte 6, length 1</remarks>
        public byte UpstreamEntriesAllocated
        {
            get
            {
                return upstreamEntriesAllocated;
            }
            set
            {
                upstreamEntriesAllocated = value;
            }
        }

        /// <summary>
        /// Value of the UpstreamEntriesFree field in this message.
        /// </summary>
        /// <remarks>Number of upstream entries free<br />Depending on what opcode this message has, this is located at:<br />GetDomainRuleBlockUsageResponse: Byte 7, length 1</remarks>
        public byte UpstreamEntriesFree
        {
            get
            {
                return upstreamEntriesFree;
            }
            set
            {
                upstreamEntriesFree = value;
            }
        }
                                        
        #region IMessagePart members
        
        /// <summary>
        /// Opcode for this message: <c>GetDomainRuleBlockUsage</c>
        /// </summary>
        /// <remarks>Get Domain Rule Block Usage message opcode</remarks>
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return (ushort)MessageOpCode.GetDomainRuleBlockUsage; }
        }

        #endregion       

        #region IEquatable<GetDomainRuleBlockUsageResponse> Members

        /// <summary>
        /// Determines if two messages are equal
        /// </summary>
        public bool Equals(GetDomainRuleBlockUsageResponse other)
        {
            if (other == null)
                return false;

            // All seven fields must match. Two responses for the same domain with different counts
            // are not equal.
            return DomainID.Equals( other.DomainID ) && DownstreamEntriesAllocated.Equals( other.DownstreamEntriesAllocated ) && DownstreamEntriesFree.Equals( other.DownstreamEntriesFree ) && FloodingEntriesAllocated.Equals( other.FloodingEntriesAllocated ) && FloodingEntriesFree.Equals( other.FloodingEntriesFree ) && UpstreamEntriesAllocated.Equals( other.UpstreamEntriesAllocated ) && UpstreamEntriesFree.Equals( other.UpstreamEntriesFree );
        }

        #endregion

        #region IPackable members

        /// <summary>
        /// Packs this message to the supplied writer
        /// </summary>
        /// <param name="writer">A <see cref="System.IO.BinaryWriter"/> to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is fixed: DomainID at bytes 0-1, then one byte each for downstream
            // allocated and free, flooding allocated and free, and upstream allocated and free, at
            // bytes 2-7. Reordering these lines changes the layout.
            writer.Write(DomainID);
            // Each count is a byte, so a single value ranges from 0 to 255 and takes exactly one
            // byte on the wire.
            writer.Write(DownstreamEntriesAllocated);
            writer.Write(DownstreamEntriesFree);
            writer.Write(FloodingEntriesAllocated);
            writer.Write(FloodingEntriesFree);
            writer.Write(UpstreamEntriesAllocated);
            writer.Write(UpstreamEntriesFree);
        }

        /// <summary>
        /// Unpacks this message from the supplied reader
        /// </summary>
        /// <param name="reader">A <see cref="System.IO.BinaryReader"/> to unpack this message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // The read order must match Pack field for field. Swapping two byte reads would
            // silently exchange counts instead of failing.
            DomainID = reader.ReadUInt16();
            DownstreamEntriesAllocated = reader.ReadByte();
            DownstreamEntriesFree = reader.ReadByte();
            FloodingEntriesAllocated = reader.ReadByte();
            FloodingEntriesFree = reader.ReadByte();
            UpstreamEntriesAllocated = reader.ReadByte();
            // This is the last of 8 bytes. A stream that ends earlier throws EndOfStreamException,
            // leaving the earlier fields already overwritten.
            UpstreamEntriesFree = reader.ReadByte();
        }        

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Determines the length of the byte array that this message would produce
        /// </summary>
        /// <returns>The length of the byte array that this message would produce</returns>
        /// <remarks>This value is calculated to perform correctly even if object is in an invalid state.</remarks>
        public int GetByteLength()
        {
            int ret = 0;

            // The total is 2 + 6 × 1 = 8 bytes, which matches the offsets 0-7 written by Pack.
            ret += 2; // DomainID
            ret += 1; // DownstreamEntriesAllocated
            ret += 1; // DownstreamEntriesFree
            ret += 1; // FloodingEntriesAllocated
            ret += 1; // FloodingEntriesFree
            ret += 1; // UpstreamEntriesAllocated
            ret += 1; // UpstreamEntriesFree
                        
            return ret;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a clone of this message.
        /// </summary>
        /// <returns>An exact-value clone of this message.</returns>
        /// <remarks>This clone function does <i>not</i> perform a deep copy on the B-Pon field, because B-Pon fields are immutable. If this behavior is ever changed, this
        /// function will need to be changed as well to call the B-Pon field's <code>Clone()</code> function</remarks>
        public GetDomainRuleBlockUsageResponse Clone()
        {
            GetDomainRuleBlockUsageResponse ret = new GetDomainRuleBlockUsageResponse();

            // All fields are value types, so copying each property produces a fully independent
            // clone.
            ret.DomainID = DomainID;
            ret.DownstreamEntriesAllocated = DownstreamEntriesAllocated;
            ret.DownstreamEntriesFree = DownstreamEntriesFree;
            ret.FloodingEntriesAllocated = FloodingEntriesAllocated;
            ret.FloodingEntriesFree = FloodingEntriesFree;
            ret.UpstreamEntriesAllocated = UpstreamEntriesAllocated;
            ret.UpstreamEntriesFree = UpstreamEntriesFree;
            
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
