using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// 78: Set Universal Scratch Pad Area
    /// OLT scratchpad read/write
    /// </summary>
    public class SetUniversalScratchPadAreaRequest : GetUniversalScratchPadAreaResponseBase, IMessageRequest, IEquatable<SetUniversalScratchPadAreaRequest>, ICloneable
    {
        public const ushort MessageID = 78;
        /// <summary>
        /// Constructor
        /// </summary>
        public SetUniversalScratchPadAreaRequest()
            : base()
        {
        }

        /// <summary>
        /// Constructor with initializers
        /// </summary>
        public SetUniversalScratchPadAreaRequest(IList<byte> val)
            : this()
        {
            // The entries are copied into the fixed 512-entry list; whether other lengths are
            // accepted is decided by SetEntries.
            Val.SetEntries(val);
        }

        /// <summary>
        /// The fixed request ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This ID must match the 78 registered in the descriptor.
            get { return 78; } 
        }

        /// <summary>
        /// Attempts to send the request, returning an error response if the target returns an unsuccessful acknowledgement
        /// or if a valid response is not received.  This method will not throw a communications exception just because a remote
        /// error was reported.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh empty response object is passed in each time to receive the reply.
            return new SendResult(olt.Send(this, new SetUniversalScratchPadAreaResponse()));
        }

        /// <summary>
        /// Sends the request, throwing an exception if the target returns an unsuccessful acknowledgement
        /// or if a valid response is not received.  Causes an exception if the target reports a problem
        /// with the request.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            // Delegates to TrySend and then raises any errors the response carries, so callers get
            // an exception instead of a result with an error.
            var result = TrySend(olt);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the request, returning an error response if the target returns an unsuccessful acknowledgement
        /// or if a valid response is not received.  This method will not throw a communications exception just because a remote
        /// error was reported.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, with the given TimeSpan passed through to Send.
            return new SendResult(olt.Send(this, new SetUniversalScratchPadAreaResponse(), timeout));
        }

        /// <summary>
        /// Sends the request, throwing an exception if the target returns an unsuccessful acknowledgement
        /// or if a valid response is not received.  Causes an exception if the target reports a problem
        /// with the request.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Delegates to TrySend and then raises any errors the response carries.
            var result = TrySend(olt, timeout);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the request, returning an error response if the target returns an unsuccessful acknowledgement
        /// or if a valid response is not received.  This method will not throw a communications exception just because a remote
        /// error was reported.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the untimed overload, with the timeout in milliseconds passed through to
            // Send.
            return new SendResult(olt.Send(this, new SetUniversalScratchPadAreaResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request, throwing an exception if the target returns an unsuccessful acknowledgement
        /// or if a valid response is not received.  Causes an exception if the target reports a problem
        /// with the request.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Delegates to TrySend and then raises any errors the response carries.
            var result = TrySend(olt, timeoutMs);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Compares for equality with another instance
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(SetUniversalScratchPadAreaRequest other)
        {
            if (other == null)
                return false;

            // The request adds no fields, so equality is the payload comparison done by the base.
            return base.Equals(other);
        }

        #region Serialization

        /// <summary>
        /// Serializes this structure to a stream
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // The only content is the 512 bytes written by the base.
            base.Pack(writer);
        }

        /// <summary>
        /// Deserializes this structure from a stream
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the byte length of this structure
        /// </summary>
        /// <returns></returns> 
        public override Int32 GetByteLength()
        {
            // Always 512 bytes, all of them from the base.
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        /// <summary>
        /// Clones a new instance of this message request
        /// </summary>
        /// <returns></returns>
        public new SetUniversalScratchPadAreaRequest Clone()
        {
            var result = new SetUniversalScratchPadAreaRequest();
            // The list is cloned so that the copy can be edited without changing the original.
            result.Val = this.Val.Clone();
            return result;
        }

        /// <summary>
        /// The explicit interface method forwards to the strongly typed Clone.
        /// </summary>
        object ICloneable.Clone() { return this.Clone(); }
        /// <summary>
        /// Creates a response for this request
        /// </summary>
        /// <returns></returns>
        public GetUniversalScratchPadAreaResponse ToGetResponse()
        {
            var result = new GetUniversalScratchPadAreaResponse();
            // The list is cloned so the new response shares no list with this request.
            result.Val = this.Val.Clone();
            return result;
        }

        /// <summary>
        /// Make "weak typed" result accessors available for convenience.  They are also available as "response"
        /// If a strongly typed response instance is needed, these weakly typed members can be used as a shortcut
        /// to cast to a strongly typed result
        /// SetUniversalScratchPadAreaRequest
        ///  Response - SetUniversalScratchPadAreaResponse
        /// </summary>
        public class SendResult : SendMessageResponse
        {
                        /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="result"></param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }


            /// <summary>
            /// The request that was acknowledged precisely as it was sent
            /// </summary>
            public new SetUniversalScratchPadAreaRequest Request
            {
                // The cast throws if the base holds some other request type.
                get { return (SetUniversalScratchPadAreaRequest)base.Request; }
            }

            /// <summary>
            /// The message that was received in response to the request
            /// </summary>
            public new SetUniversalScratchPadAreaResponse Response
            {
                // The cast throws if the base holds some other response type.
                get { return (SetUniversalScratchPadAreaResponse)base.Response; }
            }
        }
    }
}
