using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response confirming a write to an OLT register
    /// </summary>
    public sealed class SetOltRegisterResponse : PackableBase, IMessageResponse, IEquatable<SetOltRegisterResponse>
    {
        /// <summary>
        /// Constructs an empty SetOltRegisterResponse
        /// </summary>
        public SetOltRegisterResponse()
            :base()
        {
            // The only field is the register number; the reply does not echo the written value.
            this.reg = 0;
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

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Must equal SetOltRegisterRequest's ID (71) so the reply is paired with its request.
            get { return 71; } //0x0047
        }

        #endregion

        #region IEquatable<SetOltRegisterResponse> Members

        /// <summary>
        /// Determines if this instance is equal to another
        /// </summary>
        /// <param name="other">The instance to compare this instance to</param>
        /// <returns>true if the instance are equal, false otherwise</returns>
        public bool Equals(SetOltRegisterResponse other)
        {
            if( other == null)
                return false;

            return Reg.Equals(other.Reg);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Writes the message to a binary writer
        /// </summary>
        /// <param name="writer">The binary writer to pack the message into</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Reg);
        }

        /// <summary>
        /// Reads the message from a binary reader
        /// </summary>
        /// <param name="reader">The binary reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads exactly four bytes; a shorter payload throws EndOfStreamException.
            Reg = reader.ReadUInt32();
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
            // One uint for Reg, 4 bytes.
            byteLength += 4;
            return byteLength;
        }

        #endregion

        #region ICloneable<SetOltRegisterResponse> Members

        public SetOltRegisterResponse Clone()
        {
            SetOltRegisterResponse copy =  new SetOltRegisterResponse();
            copy.Reg = Reg;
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
        /// Returns a GetOltRegisterRequest 
        /// </summary>
        public GetOltRegisterRequest ToGetRequest()
        {
            // Builds a read of the register that was just written, for example to check the value
            // stored.
            GetOltRegisterRequest request = new GetOltRegisterRequest();
            request.Reg = Reg;
            return request;
        }
    }
}
