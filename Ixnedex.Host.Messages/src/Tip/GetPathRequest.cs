/*
 * Builds and sends the GetPath request, whose body is the two-byte Id inherited from
 * SetPathResponseBase, and wraps the reply in a typed SendResult. Each TrySend passes a new
 * GetPathResponse to OltCommunication.Send. Each Send overload runs the matching TrySend and then
 * ThrowErrorExceptions. When the exchange succeeds, the SendResult constructor compares the Id of
 * request and response and throws if they differ, so even TrySend can throw. Clone and
 * ToSetResponse copy Id into a new object.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    public class GetPathRequest : SetPathResponseBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetPathRequest>
    {
        #region Constructors

        public GetPathRequest()
            : base()
        {
        }

        /// <summary>
        /// Convenience constructor; because Id is set through the property, PropertyChanged is
        /// raised unless id is 0, the default.
        /// </summary>
        public GetPathRequest(ushort id) : this()
        {
            Id = id;
        }

        #endregion

        ushort IMessagePart.MessageID
        {
            // 375 equals 0x177, the ID that GetPathDescriptor registers.
            get { return 375; }
        }

        #region Public Methods

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetPathResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPathResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPathResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetPathRequest other)
        {
            if (other == null)
            {
                return false;
            }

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

        /// <summary>
        /// No fields beyond the base, so the length stays 2.
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();

            return byteLength;
        }

        public GetPathRequest Clone()
        {
            var copy = new GetPathRequest();
            copy.Id = Id;
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The set response has the same Id-only body, so Id is all there is to copy.
        /// </summary>
        public SetPathResponse ToSetResponse()
        {
            var copy = new SetPathResponse();
            copy.Id = Id;
            return copy;
        }

        #endregion

        #region Nested Types

        public class SendResult : SendMessageResponse
        {
            #region Public Constructors

            /// <summary>
            /// Runs after the base constructor, so IsSuccess, Request and Response are already
            /// available. Example: a request for Id 5 answered with Id 7 throws
            /// IDFieldMismatchException with "ID field mismatch! Id value was 5, is now 7". Failed
            /// exchanges skip the check.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    if (!Request.Id.Equals(Response.Id))
                    {
                        throw new IDFieldMismatchException(string.Format(
                            "ID field mismatch! Id value was {0}, is now {1}", Request.Id, Response.Id));
                    }
                }
            }

            #endregion

            #region Public Properties

            public new GetPathRequest Request
            {
                get { return (GetPathRequest)base.Request; }
            }

            public new GetPathResponse Response
            {
                get { return (GetPathResponse)base.Response; }
            }

            #endregion
        }

        #endregion
    }
}
