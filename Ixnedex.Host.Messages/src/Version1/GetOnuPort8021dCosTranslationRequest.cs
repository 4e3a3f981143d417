/*
 * Defines request message 199, which reads the 802.1p CoS translation tables of one ONU port,
 * identified by a PortLabel. Every TrySend overload pairs the request with a new, empty
 * GetOnuPort8021dCosTranslationResponse for OltCommunication.Send to fill. The outcome is wrapped
 * in a SendResult that compares the request's OnuPort with the one in a successful response. Send
 * overloads call TrySend and then raise any recorded errors. Serialization, length and equality
 * come from the base class. Cloning and ToSetResponse copy the OnuPort alone.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuPort8021dCosTranslationRequest : GetOnuPort8021dCosTranslationRequestBase, IMessageRequest, IEquatable<GetOnuPort8021dCosTranslationRequest>
    {
        #region Constructors

        public GetOnuPort8021dCosTranslationRequest()
        {
        }

        public GetOnuPort8021dCosTranslationRequest(Structures.PortLabel onuPort)
            : this()
        {
            OnuPort = onuPort;
        }

        #endregion // Constructors

        #region IMessagePart Members

        /// <summary>
        /// This ID must match the response class's 199.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 199; } }

        #endregion // IMessagePart Members

        #region IMessageRequest Members

        public SendResult TrySend(OltCommunication olt)
        {
            // A new response object per call keeps each send's reply in its own instance.
            return new SendResult(olt.Send(this, new GetOnuPort8021dCosTranslationResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            // Unlike TrySend, this overload raises the errors recorded in the result as
            // exceptions.
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuPort8021dCosTranslationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // Same as the TimeSpan overload, with the timeout given as an integer number of
            // milliseconds.
            return new SendResult(olt.Send(this, new GetOnuPort8021dCosTranslationResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The constructor itself enforces the ID match, so callers of both TrySend and Send
            /// may get an IDFieldMismatchException.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A failed send is returned without comparing IDs.
                if (IsSuccess)
                {
                    if (!Request.OnuPort.Equals(Response.OnuPort))
                    {
                        // The message shows both port labels, the one asked for and the one
                        // returned.
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort,
                                          Response.OnuPort));
                    }
                }
            }

            /// <summary>
            /// These casts rely on TrySend always pairing this request type with a
            /// GetOnuPort8021dCosTranslationResponse.
            /// </summary>
            public new GetOnuPort8021dCosTranslationRequest Request { get { return (GetOnuPort8021dCosTranslationRequest)base.Request; } }
            public new GetOnuPort8021dCosTranslationResponse Response { get { return (GetOnuPort8021dCosTranslationResponse)base.Response; } }
        }

        #endregion // IMessageRequest Members

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion // IPackable Members

        #region Misc

        /// <summary>
        /// There are no extra fields here, so the length is the base length alone.
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = 0;
            byteLength += base.GetByteLength();
            return byteLength;
        }

        public GetOnuPort8021dCosTranslationRequest Clone()
        {
            GetOnuPort8021dCosTranslationRequest clone = new GetOnuPort8021dCosTranslationRequest();
            // The port label is cloned so that the copy does not share it with the original.
            clone.OnuPort = OnuPort.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // Misc

        /// <summary>
        /// Builds a Set response template that carries only a cloned copy of this request's
        /// OnuPort.
        /// </summary>
        public SetOnuPort8021dCosTranslationResponse ToSetResponse()
        {
            SetOnuPort8021dCosTranslationResponse template = new SetOnuPort8021dCosTranslationResponse();
            template.OnuPort = OnuPort.Clone();
            return template;
        }

        #region IEquatable<GetOnuPort8021dCosTranslationRequest> Members

        /// <summary>
        /// Null is never equal. Otherwise the comparison is left to the base class.
        /// </summary>
        public bool Equals(GetOnuPort8021dCosTranslationRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion // IEquatable<GetOnuPort8021dCosTranslationRequest> Members
    }
}
