using System;
using System.Linq;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message 0x81. The payload layout, equality and byte length all come from the
    /// base class; this type adds the message ID, sending, cloning and conversion to the matching
    /// get response.
    /// </summary>
    public class SetPortAutoNegotiationCapabilitiesRequest : SetPortAutoNegotiationCapabilitiesRequestBase, IMessageRequest, IEquatable<SetPortAutoNegotiationCapabilitiesRequest>
    {
        /// <summary>
        /// Basic constructor that initializes the lists and payloads
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesRequest()
            : base()
        {

        }

        /// <summary>
        /// Basic constructor that initializes the object with given values.
        /// </summary>
        /// <param name="onuPort">value to use</param>
        /// <param name="currentCaps">value to use</param>
        public SetPortAutoNegotiationCapabilitiesRequest(PortLabel onuPort, OnuAutoNegoCaps currentCaps)
            : this()
        {
            OnuPort = onuPort;
            CurrentCaps = currentCaps;
        }



        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            get
            {
                // Same ID as SetPortAutoNegotiationCapabilitiesResponse and the descriptor; all
                // three must stay in step for requests and responses to be matched.
                return 0x81;
            }
        }
        #endregion

        #region IMessageRequest Members
        /// <summary>
        /// Sends this request on the given OLT communication
        /// </summary>
        /// <param name="olt">OltCommunication to send this on</param>
        /// <returns>SendResult</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is handed over for the reply to be unpacked into. Wrapping
            // it in SendResult runs the OnuPort echo check below.
            return new SendResult(olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse()));
        }
        /// <summary>
        /// Sends this request on the given OLT communication
        /// </summary>
        /// <param name="olt">OltCommunication to send this on</param>
        /// <returns>SendResult</returns>
        /// <exception cref="OltCommunicationLib.SendRawMessageException"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // The Send overloads differ from TrySend only in turning an error result into an
            // exception via ThrowErrorExceptions.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Sends this request on the given OLT communication
        /// </summary>
        /// <param name="olt">OltCommunication to send this on</param>
        /// <param name="timeout">Timeout to wait for the response</param>
        /// <returns>SendResult</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse(), timeout));
        }
        /// <summary>
        /// Sends this request on the given OLT communication
        /// </summary>
        /// <param name="olt">OltCommunication to send this on</param>
        /// <param name="timeout">Timeout to wait for the response</param>
        /// <returns>SendResult</returns>
        /// <exception cref="OltCommunicationLib.SendRawMessageException"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Sends this request on the given OLT communication
        /// </summary>
        /// <param name="olt">OltCommunication to send this on</param>
        /// <param name="timeoutMs">Timeout, in milliseconds, to wait for the response</param>
        /// <returns>SendResult</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse(), timeoutMs));
        }
        /// <summary>
        /// Sends this request on the given OLT communication
        /// </summary>
        /// <param name="olt">OltCommunication to send this on</param>
        /// <param name="timeoutMs">Timeout, in milliseconds, to wait for the response</param>
        /// <returns>SendResult</returns>
        /// <exception cref="OltCommunicationLib.SendRawMessageException"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region Utilities.IEquatable<SetPortAutoNegotiationCapabilitiesRequest> Members
        /// <summary>
        /// Whether this message is equal to another
        /// </summary>
        /// <returns>Whether this message is equal to another</returns>
        public bool Equals(SetPortAutoNegotiationCapabilitiesRequest other)
        {
            // The cast to object avoids any overloaded == operator, so a null argument gives false
            // instead of recursing or throwing.
            if ((object)other == null) { return false; }

            // Equality is whatever the base compares; this class adds no fields of its own.
            return base.Equals(other);
        }
        #endregion


        #region Utilities.IPackable Members
        /// <summary>
        /// Expand this message into the binary buffer.
        /// This method may or may not handle any underlying fragmentation or detect buffer overflows.
        /// </summary>
        /// <param name="writer"><see cref="System.IO.BinaryWriter"/> to write this into</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>
        /// Unpack a binary buffer into this message.  Buffer must be at least the proper length.
        /// </summary>
        /// <param name="reader"><see cref="System.IO.BinaryReader"/> to read into this</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region Utilities.IHasByteLength Members
        /// <summary>
        /// Get the total byte length of this object 
        /// </summary>
        /// <returns>The byte length of this object</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>The copy</returns>
        public SetPortAutoNegotiationCapabilitiesRequest Clone()
        {
            var result = new SetPortAutoNegotiationCapabilitiesRequest();

            // OnuPort is cloned so the copy and the original do not share one PortLabel.
            // CurrentCaps is an enum value, so plain assignment copies it.
            result.OnuPort = this.OnuPort.Clone();
            result.CurrentCaps = this.CurrentCaps;

            return result;
        }
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>The copy</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Create a get response message from this request.
        /// </summary>
        /// <returns>response object</returns>
        public GetPortAutoNegotiationCapabilitiesResponse ToGetResponse()
        {
            // Only the fields the set request carries are copied. Anything else on the get
            // response keeps its constructor default.
            var result = new GetPortAutoNegotiationCapabilitiesResponse();
            result.OnuPort = this.OnuPort.Clone();
            result.CurrentCaps = this.CurrentCaps;
            return result;
        }


        #region SendResult

        /// <summary>
        /// Result of sending this request to the OLT
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {

            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // On a successful send the OLT must echo the same OnuPort. A different port means
                // the reply is for another port, so construction throws instead of returning a
                // misleading success.
                if (this.IsSuccess && !this.Request.OnuPort.Equals(this.Response.OnuPort))
                {
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort));
                }
            }
            /// <summary>
            /// Request being sent to the OLT
            /// </summary>
            public new SetPortAutoNegotiationCapabilitiesRequest Request { get { return (SetPortAutoNegotiationCapabilitiesRequest)base.Request; } }
            /// <summary>
            /// Response received from the OLT
            /// </summary>
            public new SetPortAutoNegotiationCapabilitiesResponse Response { get { return (SetPortAutoNegotiationCapabilitiesResponse)base.Response; } }
        }
        #endregion
    }
}
