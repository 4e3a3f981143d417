/*
 * Implements the set message for DHCP Option 82 data, message ID 160, by reusing the get message's
 * shapes in reverse. The request carries a target and data, like the get response, and the
 * response echoes only the target, like the get request. Callers build a request and call Send or
 * TrySend with an OltCommunication. They get back a SendResult that pairs the request with a typed
 * response and, on success, checks that the echoed target matches. Each part can clone itself and
 * convert to the matching get message, which the descriptor's converters call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Version = Ixnedex.Host.MessageFramework.Version;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Packing, equality and size all come from the response base, so this type adds only message
    /// identity, sending and conversion.
    /// </summary>
    public class SetDhcpOption82DataRequest
        : GetDhcpOption82DataResponseBase
        , IMessageRequest
        , IEquatable<SetDhcpOption82DataRequest>
    {
        public SetDhcpOption82DataRequest()
        {
        }

        public SetDhcpOption82DataRequest(Structures.LogLink target,
            IEnumerable<byte> data)
            : this()
        {
            Target = target;
            Data.AddRange(data);
        }

        public SetDhcpOption82DataRequest(Structures.LogLink target,
            params byte[] data)
            : this()
        {
            Target = target;
            Data.AddRange(data);
        }

        #region Information properties

        ushort IMessagePart.MessageID { get { return 160; } }

        #endregion

        #region Sending Helpers

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply must echo the same Target; otherwise the constructor throws
                // IDFieldMismatchException, so even TrySend can throw in this case.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// Typed views over the base properties; TrySend pairs this request with a fresh
            /// SetDhcpOption82DataResponse, which is what these casts expect.
            /// </summary>
            public new SetDhcpOption82DataRequest Request
            {
                get
                {
                    return (SetDhcpOption82DataRequest)base.Request;
                }
            }

            public new SetDhcpOption82DataResponse Response
            {
                get
                {
                    return (SetDhcpOption82DataResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Returns the outcome without calling ThrowErrorExceptions, leaving failures for the
        /// caller to inspect; each Send overload is its TrySend counterpart followed by that call.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();

            return retVal;
        }

        public SendResult TrySend(OltCommunication olt,
            TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt,
            TimeSpan timeout)
        {
            SendResult retVal = TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();

            return retVal;
        }

        public SendResult TrySend(OltCommunication olt,
            int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDhcpOption82DataResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt,
            int timeoutMs)
        {
            SendResult retVal = TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();

            return retVal;
        }

        #endregion

        #region Packing methods

        /// <summary>
        /// Equality is the base comparison of Target and Data entries.
        /// </summary>
        public bool Equals(SetDhcpOption82DataRequest other)
        {
            if (other == null) { return false; }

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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        #endregion

        public SetDhcpOption82DataRequest Clone()
        {
            SetDhcpOption82DataRequest clone = new SetDhcpOption82DataRequest();
            clone.Target = Target.Clone();
            // Data is replaced with a cloned list through the setter, which accepts it only if the
            // clone keeps the same entry bounds.
            clone.Data = Data.Clone();
            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Builds the get response holding the same values, assigning Clone() results of Target and
        /// Data.
        /// </summary>
        public GetDhcpOption82DataResponse ToGetResponse()
        {
            GetDhcpOption82DataResponse converted = new GetDhcpOption82DataResponse();
            converted.Target = Target.Clone();
            converted.Data = Data.Clone();
            return converted;
        }
    }

    /// <summary>
    /// The reply carries only the echoed Target, so it reuses the get request's layout and fixed
    /// 10-byte size.
    /// </summary>
    public class SetDhcpOption82DataResponse
        : GetDhcpOption82DataRequestBase
        , IMessageResponse
        , IEquatable<SetDhcpOption82DataResponse>
    {
        public SetDhcpOption82DataResponse()
        {
        }

        #region Information properties

        ushort IMessagePart.MessageID { get { return 160; } }

        #endregion

        #region Packing methods

        public bool Equals(SetDhcpOption82DataResponse other)
        {
            if (other == null) { return false; }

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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        #endregion

        /// <summary>
        /// Target is the only field to carry over.
        /// </summary>
        public SetDhcpOption82DataResponse Clone()
        {
            SetDhcpOption82DataResponse clone = new SetDhcpOption82DataResponse();
            clone.Target = Target.Clone();
            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Turns the reply into the get request for the same Target.
        /// </summary>
        public GetDhcpOption82DataRequest ToGetRequest()
        {
            GetDhcpOption82DataRequest converted = new GetDhcpOption82DataRequest();
            converted.Target = Target.Clone();
            return converted;
        }
    }
}
