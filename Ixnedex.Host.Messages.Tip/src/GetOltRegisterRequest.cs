using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request to read an OLT register
    /// </summary>
    public sealed class GetOltRegisterRequest : PackableBase, IMessageRequest, IEquatable<GetOltRegisterRequest>
    {
        /// <summary>
        /// Constructs an empty GetOltRegisterRequest
        /// </summary>
        public GetOltRegisterRequest()
            :base()
        {
            // Register 0 is only the default for an empty request; callers are expected to set Reg
            // before sending.
            this.reg = 0;
        }

        /// <summary>
        /// Constructs a populated GetOltRegisterRequest
        /// </summary>
        public GetOltRegisterRequest(uint reg)
            :this()
        {
            Reg = reg;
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
            // Shared by the request, the response and the descriptor, so all three must change
            // together.
            get { return 70; } //0x0046
        }

        #endregion

        #region IMessageResponse Members

        /// <summary>
        /// Result returned by IMessageRequest.Send
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                :base(result)
            {
                // The register echo is compared only on success. A failed send may carry no
                // response to compare.
                if (IsSuccess)
                {
                    // A reply naming a different register is treated as an error and throws. It is
                    // never returned as a value for the register that was asked for.
                    if (!Request.Reg.Equals(Response.Reg))
                        throw new IDFieldMismatchException(
                                string.Format("ID field mismatch! Reg value was {0}, is now {1}",
                                Request.Reg, Response.Reg));
                }
            }

            /// <summary>
            /// The original request message sent by IMessageRequest.Send
            /// </summary>
            public new GetOltRegisterRequest Request
            {
                // The cast holds because Send always passes this request type to the link.
                get { return (GetOltRegisterRequest)base.Request; }
            }

            /// <summary>
            /// The response received
            /// </summary>
            public new GetOltRegisterResponse Response
            {
                // Valid only while Send passes a GetOltRegisterResponse as the expected reply,
                // which all three overloads do.
                get { return (GetOltRegisterResponse)base.Response; }
            }
        }

        /// <summary>
        /// Sends this message to an OLT
        /// </summary>
        /// <param name="olt">OLT the message will be sent to</param>
        /// <returns>returns the result of the request</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is given to the link each time, so results from separate
            // sends never share state.
            return new SendResult(olt.Send(this, new GetOltRegisterResponse()));
        }

        /// <summary>
        /// Sends this message to an OLT
        /// </summary>
        /// <param name="olt">OLT the message will be sent to</param>
        /// <param name="timeout">the time allowed for the response</param>
        /// <returns>returns the result of the request</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltRegisterResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to an OLT
        /// </summary>
        /// <param name="olt">OLT the message will be sent to</param>
        /// <param name="timeoutMs">the time allowed for the response, in milliseconds</param>
        /// <returns>returns the result of the request</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltRegisterResponse(), timeoutMs));
        }

        #endregion

        #region IEquatable<GetOltRegisterRequest> Members

        /// <summary>
        /// Determines if this instance is equal to another
        /// </summary>
        /// <param name="other">The instance to compare this instance to</param>
        /// <returns>true if the instance are equal, false otherwise</returns>
        public bool Equals(GetOltRegisterRequest other)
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
            // BinaryWriter writes the uint as four little-endian bytes, matching the 4 counted in
            // GetByteLength.
            writer.Write(Reg);
        }

        /// <summary>
        /// Reads the message from a binary reader
        /// </summary>
        /// <param name="reader">The binary reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reading needs exactly four bytes; a shorter stream throws EndOfStreamException.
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
            // One uint for Reg.
            byteLength += 4;
            return byteLength;
        }

        #endregion

        #region ICloneable<GetOltRegisterRequest> Members

        public GetOltRegisterRequest Clone()
        {
            GetOltRegisterRequest copy =  new GetOltRegisterRequest();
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
        /// Returns a SetOltRegisterResponse 
        /// </summary>
        public SetOltRegisterResponse ToSetResponse()
        {
            // The new response carries only the register number. Nothing else is copied, because a
            // set response has no value field.
            SetOltRegisterResponse response = new SetOltRegisterResponse();
            response.Reg = Reg;
            return response;
        }
    }
}
