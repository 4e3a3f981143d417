using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response carrying the value of an OLT register
    /// </summary>
    public sealed class GetOltRegisterResponse : PackableBase, IMessageResponse, IEquatable<GetOltRegisterResponse>
    {
        /// <summary>
        /// Constructs an empty GetOltRegisterResponse
        /// </summary>
        public GetOltRegisterResponse()
            :base()
        {
            // Reg and Val both start at 0, so an unpacked or freshly built response has defined
            // fields.
            this.reg = 0;
            this.val = 0;
        }

        uint reg;
        /// <summary>
        /// Gets or sets the Register number
        /// </summary>
        public uint Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        uint val;
        /// <summary>
        /// Gets or sets the Register value
        /// </summary>
        public uint Val
        {
            get { return val; }
            set { val = value; }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Must equal the request's ID (70) so that the send layer matches this reply to its
            // request.
            get { return 70; } //0x0046
        }

        #endregion

        #region IEquatable<GetOltRegisterResponse> Members

        /// <summary>
        /// Determines if this instance is equal to another
        /// </summary>
        /// <param name="other">The instance to compare this instance to</param>
        /// <returns>true if the instance are equal, false otherwise</returns>
        public bool Equals(GetOltRegisterResponse other)
        {
            if( other == null)
                return false;

            // Both the register number and its value have to match for two responses to count as
            // equal.
            return Reg.Equals(other.Reg)
                && Val.Equals(other.Val);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Writes the message to a binary writer
        /// </summary>
        /// <param name="writer">The binary writer to pack the message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order Reg then Val is the wire layout, and Unpack must read in the same order.
            writer.Write(Reg);
            writer.Write(Val);
        }

        /// <summary>
        /// Reads the message from a binary reader
        /// </summary>
        /// <param name="reader">The binary reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads eight bytes in total; a stream with fewer remaining throws
            // EndOfStreamException.
            Reg = reader.ReadUInt32();
            Val = reader.ReadUInt32();
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the message when sent over the OLT interface
        /// </summary>
        /// <returns>The byte length</returns>
        public int GetByteLength()
        {
            int byteLength = 0;
            // Four bytes for Reg plus four for Val gives 8.
            byteLength += 4;
            byteLength += 4;
            return byteLength;
        }

        #endregion

        #region ICloneable<GetOltRegisterResponse> Members

        public GetOltRegisterResponse Clone()
        {
            GetOltRegisterResponse copy =  new GetOltRegisterResponse();
            copy.Reg = Reg;
            copy.Val = Val;
            return copy;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Returns a SetOltRegisterRequest 
        /// </summary>
        public SetOltRegisterRequest ToSetRequest()
        {
            // Turns a read result into a write of the same value to the same register, for example
            // to restore a register later.
            SetOltRegisterRequest request = new SetOltRegisterRequest();
            request.Reg = Reg;
            request.Val = Val;
            return request;
        }
    }
}
