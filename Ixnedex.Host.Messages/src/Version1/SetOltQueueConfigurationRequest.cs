/*
 * Defines the Set OLT queue configuration request, which reuses the three-part payload and wire
 * format of GetOltQueueConfigurationResponseBase. The TrySend overloads pass the request and a
 * fresh empty SetOltQueueConfigurationResponse to OltCommunication.Send and wrap the result in a
 * typed SendResult. The matching Send overloads do the same, then call ThrowErrorExceptions on
 * that result. Clone and ToGetResponse copy each part through its own Clone rather than sharing
 * this request's instances.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetOltQueueConfigurationRequest : GetOltQueueConfigurationResponseBase,
        IMessageRequest, 
        IEquatable<SetOltQueueConfigurationRequest>,
        ICloneable
    {
        #region Constructors
        public SetOltQueueConfigurationRequest()
        {
        }

        public SetOltQueueConfigurationRequest(OltOneQueueConfig upUni, OltOneQueueConfig dnUni, OltOneQueueConfig dnMulti)
            : this()
        {
            UpUni = upUni;
            DnUni = dnUni;
            DnMulti = dnMulti;
        }
        #endregion

        #region IMessageRequest Members
        /// <summary>
        /// Implemented explicitly, so the ID can be read only through the IMessagePart interface.
        /// </summary>
        ushort  IMessagePart.MessageID
        {
            get
            {
                return (ushort)MessageIDs.SetOltQueueConfigurationRequest;
            }
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // The new response object is the container the reply is decoded into; a new one is
            // created on each call, so results never share a response instance.
            return new SendResult( olt.Send(
                this,
                new SetOltQueueConfigurationResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send differs from TrySend only by the ThrowErrorExceptions call, so both use the
            // same exchange underneath.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult( olt.Send(
                this,
                new SetOltQueueConfigurationResponse(),
                timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult( olt.Send(
                this,
                new SetOltQueueConfigurationResponse(),
                timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Hides the base Request and Response with typed views; because the casts are explicit, a
        /// base value of any other type throws InvalidCastException.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }

            public new SetOltQueueConfigurationRequest Request
            {
                get
                {
                    return (SetOltQueueConfigurationRequest)base.Request;
                }
            }
            public new SetOltQueueConfigurationResponse Response
            {
                get
                {
                    return (SetOltQueueConfigurationResponse)base.Response;
                }
            }
        }
        #endregion

        #region IEquatable<SetOltQueueConfigurationRequest> Members

        public bool Equals(SetOltQueueConfigurationRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Adds no fields of its own, so equality is exactly the base's part-by-part
            // comparison.
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Adds nothing to the base wire format; these overrides only pass through, so the byte
        /// length equals the base's.
        /// </summary>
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
            var result = base.GetByteLength();
            return result;
        }

        #endregion

        #region ICloneable Members

        public new SetOltQueueConfigurationRequest Clone()
        {
            // Each part is copied through its Clone and assigned through the setters instead of
            // reusing this request's references.
            var clone = new SetOltQueueConfigurationRequest();
            clone.UpUni = UpUni.Clone();
            clone.DnUni = DnUni.Clone();
            clone.DnMulti = DnMulti.Clone();

            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        #endregion

        #region Response paring
        /// <summary>
        /// Builds the Get response that reports this request's three parts, using copies of them;
        /// the descriptor's request converter calls this.
        /// </summary>
        public GetOltQueueConfigurationResponse ToGetResponse()
        {
            var response = new GetOltQueueConfigurationResponse();
            response.UpUni = UpUni.Clone();
            response.DnUni = DnUni.Clone();
            response.DnMulti = DnMulti.Clone();

            return response;
        }
        #endregion
    }
}
