using System;
using System.Collections.Generic;
using System.Linq;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for message 0x2B3. It carries the option list using the get response's layout, so
    /// set and get share one wire format.
    /// </summary>
    public class SetOltMessageOptionRequest : GetOltMessageOptionResponseBase, IMessageRequest, IEquatable<SetOltMessageOptionRequest>
    {
        /// <summary>
        /// Basic constructor that initializes the lists and payloads
        /// </summary>
        public SetOltMessageOptionRequest()
            : base()
        {

        }

        /// <summary>
        /// Basic constructor that initializes the object with given values.
        /// </summary>
        /// <param name="messageOptionGroup">Enumerable of OltMessageOption objects</param>
        public SetOltMessageOptionRequest(IEnumerable<OltMessageOption> messageOptionGroup)
            : this()
        {
            MessageOptionGroup.AddRange(messageOptionGroup);
        }
        /// <summary>
        /// Basic constructor that initializes the object with given values.
        /// </summary>
        /// <param name="messageOptionGroup">Params of OltMessageOption objects</param>
        public SetOltMessageOptionRequest(params OltMessageOption[] messageOptionGroup)
            : this()
        {
            MessageOptionGroup.AddRange(messageOptionGroup);
        }



        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            get
            {
                // Shared with SetOltMessageOptionResponse so request and reply pair up.
                return 0x2B3;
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
            // The empty reply is sent as an empty-body response. Unlike the port message,
            // SendResult has no ID field to check.
            return new SendResult(olt.Send(this, new SetOltMessageOptionResponse()));
        }
        /// <summary>
        /// Sends this request on the given OLT communication
        /// </summary>
        /// <param name="olt">OltCommunication to send this on</param>
        /// <returns>SendResult</returns>
        /// <exception cref="OltCommunicationLib.SendRawMessageException"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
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
            return new SendResult(olt.Send(this, new SetOltMessageOptionResponse(), timeout));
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
            return new SendResult(olt.Send(this, new SetOltMessageOptionResponse(), timeoutMs));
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

        #region Utilities.IEquatable<SetOltMessageOptionRequest> Members
        /// <summary>
        /// Whether this message is equal to another
        /// </summary>
        /// <returns>Whether this message is equal to another</returns>
        public bool Equals(SetOltMessageOptionRequest other)
        {
            if ((object)other == null) { return false; }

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
        public SetOltMessageOptionRequest Clone()
        {
            var result = new SetOltMessageOptionRequest();

            // Goes through the setter, so the cloned list must keep the same bounds or the setter
            // throws.
            result.MessageOptionGroup = this.MessageOptionGroup.Clone();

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
        public GetOltMessageOptionResponse ToGetResponse()
        {
            var result = new GetOltMessageOptionResponse();
            // The request already has the get response's layout, so conversion is just a copy of
            // the list.
            result.MessageOptionGroup = this.MessageOptionGroup.Clone();
            return result;
        }


        #region SendResult

        /// <summary>
        /// Result of sending this request to the OLT
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {

            /// <summary>
            /// There is no ID field to compare, so the base result is used as is.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }
            /// <summary>
            /// Request being sent to the OLT
            /// </summary>
            public new SetOltMessageOptionRequest Request { get { return (SetOltMessageOptionRequest)base.Request; } }
            /// <summary>
            /// Response received from the OLT
            /// </summary>
            public new SetOltMessageOptionResponse Response { get { return (SetOltMessageOptionResponse)base.Response; } }
        }
        #endregion
    }
}
