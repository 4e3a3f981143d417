using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Writes DHCP Option 82 bytes for one destination as message 503; the terminal answers with
    /// the DestID alone.
    /// </summary>
    public sealed class SetIpv4DhcpOption82DataForDestinationRequest : PackableBase, IMessageRequest, IEquatable<SetIpv4DhcpOption82DataForDestinationRequest>
    {
        private UInt16 destID;
        private BoundedList<Byte> data;


        /// <summary>
        /// Initialize a new instance of SetIpv4DhcpOption82DataForDestinationRequest.
        /// </summary>
        public SetIpv4DhcpOption82DataForDestinationRequest()
        {
            this.destID = 0;
            // Starts empty, so an instance built with the default constructor packs as DestID,
            // then a zero count, then no bytes.
            this.data = new BoundedList<Byte>();

        }

        /// <summary>
        /// Initialize a new instance of SetIpv4DhcpOption82DataForDestinationRequest with all fields.
        /// </summary>
        public SetIpv4DhcpOption82DataForDestinationRequest(
            UInt16 destID,
            IEnumerable<Byte> data
            )
            : this()
        {
            this.DestID = destID;
            // Bytes are appended to the list made by this(), which keeps its bounds, rather than
            // replacing it.
            this.Data.AddRange(data);

        }

        /// <summary>
        /// Gets or sets ushort DestID.
        /// </summary>
        public UInt16 DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }

        /// <summary>
        /// Gets byte DataCount.
        /// </summary>
        public Byte DataCount
        {
            // The count must fit in a byte: more than 255 entries throws OverflowException
            // rather than wrapping.
            get { return checked((Byte)(this.Data.Count)); }
        }

        /// <summary>
        /// Gets a list of Byte Data.
        /// </summary>
        public BoundedList<Byte> Data
        {
            get { return this.data; }
            set
            {
                // Replacing the list must keep the same bounds, so limits set on construction
                // can't be dodged by swapping lists.
                if(value == null) { throw new ArgumentNullException(); }
                if(value.MinimumEntries != this.data.MinimumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                if(value.MaximumEntries != this.data.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                this.data = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 503; }
        }

        /// <summary>
        /// Sends this instance via the specified OLT object.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <returns>Send results</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed for the reply to be unpacked into; SendResult then
            // checks its DestID.
            return new SendResult(olt.Send(this, new SetIpv4DhcpOption82DataForDestinationResponse()));
        }

        /// <summary>
        /// Sends this instance via the specified OLT object.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns>Send results</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetIpv4DhcpOption82DataForDestinationResponse(), timeout));
        }

        /// <summary>
        /// Sends this instance via the specified OLT object.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeoutMs">The timeout MS.</param>
        /// <returns>Send results</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetIpv4DhcpOption82DataForDestinationResponse(), timeoutMs));
        }

        public bool Equals(SetIpv4DhcpOption82DataForDestinationRequest other)
        {
            if(other == null) { return false; }
            // Data is compared by entries, not by reference, so clones and unpacked copies compare
            // equal.
            return (this.DestID.Equals(other.DestID)
                    && this.Data.EntriesEqual(other.Data)
                    );
        }

        /// <summary>
        /// Serializes this instance to the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout: DestID as 2 bytes, then a count byte, then one byte per entry.
            // BinaryWriter writes the UInt16 little-endian.
            writer.Write(this.DestID);
            writer.Write(this.DataCount);
            for(int index=0;index<this.Data.Count;++index) { writer.Write(this.Data[index]); }
        }

        /// <summary>
        /// Deserializes this instance from the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
            Byte dataCount = reader.ReadByte();
            this.Data.Clear();
            // The list is cleared before the fill so a reused instance does not keep old bytes. A
            // short stream makes ReadByte throw EndOfStreamException.
            while(this.Data.Count < dataCount) { Byte value = reader.ReadByte(); this.Data.Add(value); }
        }

        /// <summary>
        /// Gets the byte length of this instance.
        /// </summary>
        /// <returns>
        /// The byte length of this instance.
        /// </returns>
        public int GetByteLength()
        {
            // Matches Pack: 2 for DestID, plus 1 for the count, plus N data bytes. Five bytes of
            // data give 8.
            int length = 0;
            length += 2;
            length += 1;
            length += this.Data.Count;
            return length;
        }

        /// <summary>
        /// Create a deep clone of this instance.
        /// </summary>
        /// <returns>A new instance of a copy of this instance.</returns>
        public SetIpv4DhcpOption82DataForDestinationRequest Clone()
        {
            SetIpv4DhcpOption82DataForDestinationRequest copy = new SetIpv4DhcpOption82DataForDestinationRequest();
            copy.DestID = this.DestID;
            // The list is cloned so changes to the copy do not reach this instance.
            copy.Data = this.Data.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Creates a response message that matches this request.
        /// </summary>
        /// <returns>
        /// A response message that matches this request.
        /// </returns>
        public GetIpv4DhcpOption82DataForDestinationResponse ToGetResponse()
        {
            // Builds the Get reply this Set would lead to, so the editor can show the stored state
            // without asking the terminal.
            GetIpv4DhcpOption82DataForDestinationResponse result = new GetIpv4DhcpOption82DataForDestinationResponse();
            result.DestID = this.DestID;
            result.Data = this.Data.Clone();
            return result;
        }

        /// <summary>
        /// Represents the results of sending a message to an OLT
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the SendResult class.
            /// </summary>
            /// <param name="result">The result.</param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The DestID is checked only on success, since a failed send may have no usable
                // response.
                if (this.IsSuccess)
                {
                    // A reply for another destination throws here, not passing silently as
                    // success.
                    if (!this.Request.DestID.Equals(this.Response.DestID))
                    {
                    throw new IDFieldMismatchException(
                           string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID));
                    }
                }
            }

            /// <summary>
            /// Gets the SetIpv4DhcpOption82DataForDestinationRequest.
            /// </summary>
            public new SetIpv4DhcpOption82DataForDestinationRequest Request
            {
                get { return (SetIpv4DhcpOption82DataForDestinationRequest)base.Request; }
            }

            /// <summary>
            /// Gets the SetIpv4DhcpOption82DataForDestinationResponse.
            /// </summary>
            public new SetIpv4DhcpOption82DataForDestinationResponse Response
            {
                get { return (SetIpv4DhcpOption82DataForDestinationResponse)base.Response; }
            }
        }
    }
}
