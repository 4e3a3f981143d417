using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> OLT GPIO state </summary>
    public class SetOltGpioStateRequest : SetOltGpioStateRequestBase, IMessageRequest, IEquatable<SetOltGpioStateRequest>
    {
        /// <summary> Creates a new instance of the "SetOltGpioStateRequest" class. </summary>
        public SetOltGpioStateRequest()
            : base()
        {
        }

        /// <summary> Creates a new instance of the "SetOltGpioStateRequest" class.  Accepts initial values for the fields. </summary>
        /// <param name="purpose"> Gpio Purpose </param>
        public SetOltGpioStateRequest(Structures.OltGpioPurpose purpose)
            : this()
        {
            // Purpose is the only value a caller sets; State is not part of the request.
            this.Purpose = purpose;
        }

        /// <summary>
        /// Must stay 288 to agree with the descriptor and the response.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 288;

            }
        }

        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // Each send unpacks into a new SetOltGpioStateResponse.
            return new SetOltGpioStateRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltGpioStateResponse()));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt).ThrowErrorExceptions() </summary>
        public SetOltGpioStateRequest.SendResult Send(OltCommunication olt)
        {
            // Throws via ThrowErrorExceptions when the send failed, otherwise returns the result.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SetOltGpioStateRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SetOltGpioStateRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltGpioStateResponse(), timeout));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt, timeout).ThrowErrorExceptions() </summary>
        public SetOltGpioStateRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary> Sends this message request to the olt, and waits for a response. </summary>
        public SetOltGpioStateRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SetOltGpioStateRequest.SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltGpioStateResponse(), timeoutMs));
        }

        /// <summary> Sends this message request to the olt, and waits for a response.  This is the
        /// same as calling TrySend(olt, timeoutMs).ThrowErrorExceptions() </summary>
        public SetOltGpioStateRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary> A container for the results of a SetOltGpioStateRequest </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success, a reply for another Purpose throws from the constructor, so TrySend
                // can throw too.
                if (IsSuccess)
                {
                    if (!this.Request.Purpose.Equals(this.Response.Purpose))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Purpose value was {0}, is now {1}", this.Request.Purpose, this.Response.Purpose));
                    }
                }
            }

            /// <summary> Gets the request portion of this reponse </summary>
            new public SetOltGpioStateRequest Request
            {
                get
                {
                    // The cast holds because TrySend always pairs this request with a
                    // SetOltGpioStateResponse.
                    return (SetOltGpioStateRequest)base.Request;
                }
            }

            /// <summary> Gets the response portion of this response </summary>
            new public SetOltGpioStateResponse Response
            {
                get
                {
                    return (SetOltGpioStateResponse)base.Response;
                }
            }
        }

        /// <summary> Compares the object with this one. </summary>
        public bool Equals(SetOltGpioStateRequest other)
        {
            if ((object)other == null)
                return false;
            
            return base.Equals(other);
        }

        /// <summary> Packs the message into the specified binary writer. </summary>
        public override void Pack(BinaryWriter writer)
        {
            // No fields beyond the request base, so the wire layout is the base's.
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
        public SetOltGpioStateRequest Clone()
        {
            var newClass = new SetOltGpioStateRequest();
            // Purpose is assigned, not cloned.
            newClass.Purpose = this.Purpose;
            return newClass;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary> Convert this message to the "GetOltGpioStateResponse" message </summary>
        public Ixnedex.Host.Messages.Version1.GetOltGpioStateResponse ToGetResponse()
        {
            var newClass = new Ixnedex.Host.Messages.Version1.GetOltGpioStateResponse();
            // The get response gets only Purpose; its State is left at the new object's default.
            newClass.Purpose = this.Purpose;
            return newClass;
        }
    }
}
