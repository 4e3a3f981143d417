/*
 * Payload-free request for message 12 that asks the OLT for its autonomous message flags. Its
 * TrySend/Send overloads follow the EnablePort pattern: a fresh
 * GetAutonomousMessageControlResponse is passed to OltCommunication.Send, and the result is
 * wrapped in SendResult. Send adds ThrowErrorExceptions. Equality, packing and byte length are
 * delegated to the base class. ToSetResponse produces the empty Set response used by the
 * descriptor's converter.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAutonomousMessageControlRequest : GetAutonomousMessageControlRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetAutonomousMessageControlRequest>
    {
        public GetAutonomousMessageControlRequest()
        {
        }

        /// <summary>
        /// Must equal the 12 in GetAutonomousMessageControlDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 12; } }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetAutonomousMessageControlResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The TimeSpan and millisecond overloads differ only in how the timeout is passed on to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAutonomousMessageControlResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAutonomousMessageControlResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// After the null check, equality is decided entirely by the base class.
        /// </summary>
        public bool Equals(GetAutonomousMessageControlRequest other)
        {
            if (other == null)
                return false;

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
        /// No bytes are added beyond what the base reports.
        /// </summary>
        public override int GetByteLength()
        {
            return base.GetByteLength();
        }

        /// <summary>
        /// Returns a fresh instance and copies no fields.
        /// </summary>
        public GetAutonomousMessageControlRequest Clone()
        {
            var returnValue = new GetAutonomousMessageControlRequest();

            return returnValue;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// The result has no fields set here, so the converter yields a default Set response.
        /// </summary>
        public SetAutonomousMessageControlResponse ToSetResponse()
        {
            var returnValue = new SetAutonomousMessageControlResponse();

            return returnValue;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Unlike EnablePort, there is no ID field, so the constructor performs no echo check.
            /// </summary>
            internal SendResult(SendMessageResponse result) :
                base(result)
            {
            }

            public new GetAutonomousMessageControlRequest Request
            {
                get
                {
                    return (GetAutonomousMessageControlRequest)base.Request;
                }
            }

            /// <summary>
            /// The cast holds because TrySend always supplies a
            /// GetAutonomousMessageControlResponse.
            /// </summary>
            public new GetAutonomousMessageControlResponse Response
            {
                get
                {
                    return (GetAutonomousMessageControlResponse)base.Response;
                }
            }
        }
    }
}
