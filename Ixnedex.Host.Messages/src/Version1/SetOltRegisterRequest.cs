using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> OLT register read/write </summary>
    public class SetOltRegisterRequest : GetOltRegisterResponseBase, IMessageRequest, IEquatable<SetOltRegisterRequest>
    {
        /// <summary> Creates a new instance of the "SetOltRegisterRequest" class. </summary>
        public SetOltRegisterRequest()
            : base()
        {
        }

        /// <summary> Creates a new instance of the "SetOltRegisterRequest" class.  Accepts initial values for the fields. </summary>
        /// <param name="reg"> Register to access </param>
        /// <param name="val"> Value to write to register </param>
        public SetOltRegisterRequest(uint reg, uint val)
            : this()
        {
            // Reg is also the ID field checked against the reply.
            this.Reg = reg;
            this.Val = val;
        }

        /// <summary>
        /// Must stay 71 to agree with the descriptor and the response.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 71;

            }
        }

        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // Each send unpacks into a new SetOltRegisterResponse.
            return new SetOltRegisterRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltRegisterResponse()));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt).ThrowErrorExceptions() </summary>
        public SetOltRegisterRequest.SendResult Send(OltCommunication olt)
        {
            // Throws via ThrowErrorExceptions when the send failed.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SetOltRegisterRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SetOltRegisterRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltRegisterResponse(), timeout));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt, timeout).ThrowErrorExceptions() </summary>
        public SetOltRegisterRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SetOltRegisterRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SetOltRegisterRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltRegisterResponse(), timeoutMs));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt, timeoutMs).ThrowErrorExceptions() </summary>
        public SetOltRegisterRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary> A container for the results of a SetOltRegisterRequest </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success, a reply naming another register throws from this constructor, even
                // through TrySend.
                if (IsSuccess)
                {
                    if (!this.Request.Reg.Equals(this.Response.Reg))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", this.Request.Reg, this.Response.Reg));
                    }
                }
            }

            /// <summary> Gets the request portion of this reponse </summary>
            new public SetOltRegisterRequest Request
            {
                get
                {
                    // The cast holds because TrySend always pairs this request with a
                    // SetOltRegisterResponse.
                    return (SetOltRegisterRequest)base.Request;
                }
            }

            /// <summary> Gets the response portion of this response </summary>
            new public SetOltRegisterResponse Response
            {
                get
                {
                    return (SetOltRegisterResponse)base.Response;
                }
            }
        }

        /// <summary> Compares the object with this one. </summary>
        public bool Equals(SetOltRegisterRequest other)
        {
            if ((object)other == null)
                return false;
            
            return base.Equals(other);
        }

        /// <summary> Packs the message into the specified binary writer. </summary>
        public override void Pack(BinaryWriter writer)
        {
            // No fields beyond the get response base: Reg then Val, as that base packs them.
            base.Pack(writer);
        }

        /// <summary> Unpacks the message from the specified binary reader. </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        /// <summary> Gets the number of bytes required to pack this message. </summary>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();


            return length;
        }

        /// <summary> Creates a copy </summary>
        public SetOltRegisterRequest Clone()
        {
            var newClass = new SetOltRegisterRequest();
            // Both values are uint, so plain assignment copies them.
            newClass.Reg = this.Reg;
            newClass.Val = this.Val;
            return newClass;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary> Convert this message to the "GetOltRegisterResponse" message </summary>
        public Ixnedex.Host.Messages.Version1.GetOltRegisterResponse ToGetResponse()
        {
            var newClass = new Ixnedex.Host.Messages.Version1.GetOltRegisterResponse();
            // A get response with the written value, as if Val had been read back from Reg.
            newClass.Reg = this.Reg;
            newClass.Val = this.Val;
            return newClass;
        }
    }
}
