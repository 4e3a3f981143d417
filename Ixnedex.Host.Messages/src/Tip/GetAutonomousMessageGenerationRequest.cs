/*
 * Sends message 531 over an OltCommunication and returns its outcome as a typed SendResult. Each
 * TrySend overload builds an empty GetAutonomousMessageGenerationResponse and passes it with this
 * request to OltCommunication.Send. The overloads differ only in the timeout they pass: none, a
 * TimeSpan, or a millisecond count. Each Send overload runs the matching TrySend, then calls
 * ThrowErrorExceptions on the result before returning it. Packing, unpacking, byte length and
 * equality all go to the base class, and this class declares no fields.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;

    using OltCommunicationLib;

    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    using Utilities;

    public class GetAutonomousMessageGenerationRequest : GetAutonomousMessageGenerationRequestBase, IMessageRequest, IEquatable<GetAutonomousMessageGenerationRequest>
    {
        public GetAutonomousMessageGenerationRequest()
            : base()
        { }

        /// <summary>
        /// The response class declares the same ID 531, so the request and its reply share one
        /// message number.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 531; } }

        #region SendResult
        /// <summary>
        /// Hides Request and Response from SendMessageResponse with casts to this message's own
        /// types. A value of another type would raise InvalidCastException, and a null passes
        /// through as null.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }

            public new GetAutonomousMessageGenerationRequest Request
            {
                get
                {
                    return (GetAutonomousMessageGenerationRequest)base.Request;
                }
            }

            public new GetAutonomousMessageGenerationResponse Response
            {
                get
                {
                    return (GetAutonomousMessageGenerationResponse)base.Response;
                }
            }
        }
        #endregion

        /// <summary>
        /// Calls the two-argument OltCommunication.Send with no timeout and leaves checking the
        /// result to the caller.
        /// </summary>
        public GetAutonomousMessageGenerationRequest.SendResult TrySend(OltCommunication olt)
        {
            return new GetAutonomousMessageGenerationRequest.SendResult(olt.Send(this, new GetAutonomousMessageGenerationResponse()));
        }

        public GetAutonomousMessageGenerationRequest.SendResult Send(OltCommunication olt)
        {
            GetAutonomousMessageGenerationRequest.SendResult res = this.TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        public GetAutonomousMessageGenerationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetAutonomousMessageGenerationRequest.SendResult(olt.Send(this, new GetAutonomousMessageGenerationResponse(), timeout));
        }

        public GetAutonomousMessageGenerationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetAutonomousMessageGenerationRequest.SendResult res = this.TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        public GetAutonomousMessageGenerationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetAutonomousMessageGenerationRequest.SendResult(olt.Send(this, new GetAutonomousMessageGenerationResponse(), timeoutMs));
        }

        public GetAutonomousMessageGenerationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            GetAutonomousMessageGenerationRequest.SendResult res = this.TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }

        public bool Equals(GetAutonomousMessageGenerationRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int res = base.GetByteLength();
            return res;
        }

        /// <summary>
        /// Returns a new instance built with the default constructor; nothing is copied from this
        /// one.
        /// </summary>
        public GetAutonomousMessageGenerationRequest Clone()
        {
            GetAutonomousMessageGenerationRequest res = new GetAutonomousMessageGenerationRequest();
            return res;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds an empty SetAutonomousMessageGenerationResponse and takes no values from this
        /// request.
        /// </summary>
        public SetAutonomousMessageGenerationResponse ToSetResponse()
        {
            SetAutonomousMessageGenerationResponse res = new SetAutonomousMessageGenerationResponse();
            
            return res;
        }
    }
}
