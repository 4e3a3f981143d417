using System;
using System.IO;
using System.Linq;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A response to an AddPppoeEntriesRequest message.
    /// </summary>
    public sealed class AddPppoeEntriesResponse : MessageFramework.PackableBase, MessageFramework.IMessageResponse, IEquatable<AddPppoeEntriesResponse>
    {
        #region Private Members

        /// <summary>
        /// Target destination ID
        /// </summary>
        private ushort destID;        

        #endregion
        
        /// <summary>
        /// Constructor for new messages.
        /// </summary>
        public AddPppoeEntriesResponse()
        {
            // A new response starts with DestID 0. It stays 0 until Unpack or a caller sets it.
            destID = 0;
        }
        
        /// <summary>
        /// Value of the DestID field in this message.
        /// </summary>
        /// <remarks>Target destination ID<br />Depending on what opcode this message has, this is located at:<br />GetPppoeEntriesRequest: Bytes 0-1, length 2<br />GetPppoeEntriesResponse: Bytes 0-1, length 2<br />AddPppoeEntriesRequest: Bytes 0-1, length 2<br />AddPppoeEntriesResponse: Bytes 0-1, length 2</remarks>
        public ushort DestID
        {
            get
            {
                return destID;
            }
            set
            {
                destID = value;
            }
        }
                                        
        #region IMessagePart members
        
        /// <summary>
        /// Opcode for this message: <c>AddPppoeEntries</c>
        /// </summary>
        /// <remarks>Respond to possitive op-code treshold</remarks>
        ushort MessageFramework.IMessagePart.MessageID
        {
            // This uses the same opcode as AddPppoeEntriesRequest, so request and response share
            // one message ID. They are told apart by type, not by opcode.
            get { return (ushort)MessageOpCode.AddPppoeEntries; }
        }

        #endregion       

        #region IEquatable<AddPppoeEntriesResponse> Members

        /// <summary>
        /// Determines if two messages are equal
        /// </summary>
        public bool Equals(AddPppoeEntriesResponse other)
        {
            if (other == null)
                return false;

            // DestID is the only field in this message, so equality rests on it alone.
            return DestID.Equals( other.DestID );
        }

        #endregion

        #region IPackable members

        /// <summary>
        /// Packs this message to the supplied writer
        /// </summary>
        /// <param name="writer">A <see cref="System.IO.BinaryWriter"/> to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes a ushort as 2 bytes, little-endian. This must stay in step with
            // Unpack and with the 2 bytes counted in GetByteLength.
            writer.Write(DestID);
        }

        /// <summary>
        /// Unpacks this message from the supplied reader
        /// </summary>
        /// <param name="reader">A <see cref="System.IO.BinaryReader"/> to unpack this message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // This reads exactly the 2 bytes Pack wrote. A stream shorter than 2 bytes throws
            // EndOfStreamException.
            DestID = reader.ReadUInt16();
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

            // This is the fixed size of DestID. Any field added to Pack must also be counted here,
            // or the length will disagree with the packed bytes.
            ret += 2; // DestID
                        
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
        public AddPppoeEntriesResponse Clone()
        {
            AddPppoeEntriesResponse ret = new AddPppoeEntriesResponse();

            // A ushort is a value type, so copying it is enough and the clone shares no state with
            // the original.
            ret.DestID = DestID;
            
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region MessageConverter Functions

        /// <summary>
        /// Creates a request from this AddPppoeEntriesResponse when it is received as a response.
        /// </summary>
        /// <returns>A new instance of the message</returns>
        /// <remarks>Normally this should not be used and you should use the supplied MessageConverter instead. This is just a convenience function.</remarks>
        public GetPppoeEntriesRequest ToGetRequest()
        {
            // The new request carries the same DestID, so the follow-up Get is aimed at the
            // destination this Add was answered for.
            GetPppoeEntriesRequest ret = new GetPppoeEntriesRequest();

            ret.DestID = DestID;

            return ret;
        }
                
        #endregion
    }
}
