using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request to write a value to an OLT register
    /// </summary>
    public sealed class SetOltRegisterRequest : PackableBase, IMessageRequest, IEquatable<SetOltRegisterRequest>
    {
        /// <summary>
        /// Constructs an empty SetOltRegisterRequest
        /// </summary>
        public SetOltRegisterRequest()
            :base()
        {
            // Both fields default to 0, so an empty request writes 0 to register 0 unless the
            // caller sets them.
            this.reg = 0;
            this.val = 0;
        }

        /// <summary>
        /// Constructs a populated SetOltRegisterRequest
        /// </summary>
        public SetOltRegisterRequest(uint reg, uint val)
            :this()
        {
            Reg = reg;
            Val = val;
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
            // ID 71 is shared with SetOltRegisterResponse and must match it.
            get { return 71; } //0x0047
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
                // The echo is checked only on success, because a failed exchange may have no reply
                // to compare.
                if (IsSuccess)
                {
                    // Only Reg is compared. The set response carries no value field, so the
                    // written value cannot be confirmed from it.
                    if (!Request.Reg.Equals(Response.Reg))
                        throw new IDFieldMismatchException(
                                string.Format("ID field mismatch! Reg value was {0}, is now {1}",
                                Request.Reg, Response.Reg));
                }
            }

            /// <summary>
            /// The original request message sent by IMessageRequest.Send
            /// </summary>
            public new SetOltRegisterRequest Request
            {
                // The cast holds because every Send overload passes this request.
                get { return (SetOltRegisterRequest)base.Request; }
            }

            /// <summary>
            /// The response received
            /// </summary>
            public new SetOltRegisterResponse Response
            {
                get { return (SetOltRegisterResponse)base.Response; }
            }
        }

        /// <summary>
        /// Sends this message to an OLT
        /// </summary>
        /// <param name="olt">OLT the message will be sent to</param>
        /// <returns>returns the result of the request</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new empty response is supplied on every send for the link to fill in.
            return new SendResult(olt.Send(this, new SetOltRegisterResponse()));
        }

        /// <summary>
        /// Sends this message to an OLT
        /// </summary>
        /// <param name="olt">OLT the message will be sent to</param>
        /// <param name="timeout">the time allowed for the response</param>
        /// <returns>returns the result of the request</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltRegisterResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to an OLT
        /// </summary>
        /// <param name="olt">OLT the message will be sent to</param>
        /// <param name="timeoutMs">the time allowed for the response, in milliseconds</param>
        /// <returns>returns the result of the request</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltRegisterResponse(), timeoutMs));
        }

        #endregion

        #region IEquatable<SetOltRegisterRequest> Members

        /// <summary>
        /// Determines if this instance is equal to another
        /// </summary>
        /// <param name="other">The instance to compare this instance to</param>
        /// <returns>true if the instance are equal, false otherwise</returns>
        public bool Equals(SetOltRegisterRequest other)
        {
            if( other == null)
                return false;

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
            // The wire layout is Reg then Val, each as a four-byte little-endian uint, 8 bytes in
            // all.
            writer.Write(Reg);
            writer.Write(Val);
        }

        /// <summary>
        /// Reads the message from a binary reader
        /// </summary>
        /// <param name="reader">The binary reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // The read order must mirror Pack; swapping these two lines would exchange register
            // and value.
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
            byteLength += 4;
            byteLength += 4;
            return byteLength;
        }

        #endregion

        #region ICloneable<SetOltRegisterRequest> Members

        public SetOltRegisterRequest Clone()
        {
            SetOltRegisterRequest copy =  new SetOltRegisterRequest();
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
        /// Returns a GetOltRegisterResponse 
        /// </summary>
        public GetOltRegisterResponse ToGetResponse()
        {
            // Produces the read reply that would describe the register after this write, holding
            // the same Reg and Val.
            GetOltRegisterResponse response = new GetOltRegisterResponse();
            response.Reg = Reg;
            response.Val = Val;
            return response;
        }
    }
}
