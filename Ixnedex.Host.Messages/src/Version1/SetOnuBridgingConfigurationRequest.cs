/*
 * Defines the Set ONU bridging configuration request, whose payload and wire format come from
 * GetOnuBridgingConfigurationResponseBase: an ONU MacAddress plus AggLearnLim and three boolean
 * flags. The TrySend overloads pass the request and a new empty
 * SetOnuBridgingConfigurationResponse to OltCommunication.Send and wrap the outcome in SendResult.
 * The Send overloads also call ThrowErrorExceptions. When constructed, SendResult checks that a
 * successful reply names the same ONU as the request. Clone and ToGetResponse copy the ONU through
 * its Clone and copy the value fields directly.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetOnuBridgingConfigurationRequest : GetOnuBridgingConfigurationResponseBase,
        IMessageRequest, 
        IEquatable<SetOnuBridgingConfigurationRequest>,
        ICloneable
    {
        #region Constructors
        public SetOnuBridgingConfigurationRequest()
        {
        }

        public SetOnuBridgingConfigurationRequest(MacAddress onu, 
            ushort aggLearnLim, 
            bool floodUnknownDa, 
            bool allowLocalSwitching, 
            bool downstreamBurstTolerance)
            : this()
        {
            // Each value goes through the inherited property setter, so any checks the setters
            // apply also hold for constructed requests.
            Onu = onu;
            AggLearnLim = aggLearnLim;
            FloodUnknownDa = floodUnknownDa;
            AllowLocalSwitching = allowLocalSwitching;
            DownstreamBurstTolerance = downstreamBurstTolerance;
        }
        #endregion

        #region IMessageRequest Members
        ushort  IMessagePart.MessageID
        {
            get
            {
                return (ushort)MessageIDs.SetOnuBridgingConfigurationRequest;
            }
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response receives the decoded reply on each call; if its ONU differs from
            // this request's, the SendResult constructor throws.
            return new SendResult( olt.Send(
                this,
                new SetOnuBridgingConfigurationResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Because the ONU check runs in the SendResult constructor, even TrySend can throw
            // IDFieldMismatchException; Send adds the ThrowErrorExceptions call on top of that.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult( olt.Send(
                this,
                new SetOnuBridgingConfigurationResponse(),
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
                new SetOnuBridgingConfigurationResponse(),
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
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Runs only when IsSuccess is true, so a failed exchange skips the check. For
                // example, a request for ONU A answered with ONU B throws
                // IDFieldMismatchException, and the message names both values.
                if (IsSuccess && (!Request.Onu.Equals(Response.Onu)))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}",
                        Request.Onu, Response.Onu));
                }
            }

            public new SetOnuBridgingConfigurationRequest Request
            {
                get
                {
                    // Explicit cast, so a base Request of any other type throws
                    // InvalidCastException.
                    return (SetOnuBridgingConfigurationRequest)base.Request;
                }
            }
            public new SetOnuBridgingConfigurationResponse Response
            {
                get
                {
                    return (SetOnuBridgingConfigurationResponse)base.Response;
                }
            }
        }
        #endregion

        #region IEquatable<SetOnuBridgingConfigurationRequest> Members

        public bool Equals(SetOnuBridgingConfigurationRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Adds no fields of its own, so equality is the base's comparison.
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Adds nothing to the base wire format; Pack, Unpack and GetByteLength only pass through.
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

        public new SetOnuBridgingConfigurationRequest Clone()
        {
            var clone = new SetOnuBridgingConfigurationRequest();
            // The ONU is copied through its Clone, while the ushort and the three bools are plain
            // value copies, so the clone does not reuse this request's ONU reference.
            clone.Onu = Onu.Clone();
            clone.AggLearnLim = AggLearnLim;
            clone.FloodUnknownDa = FloodUnknownDa;
            clone.AllowLocalSwitching = AllowLocalSwitching;
            clone.DownstreamBurstTolerance = DownstreamBurstTolerance;

            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        #endregion

        #region Response paring
        /// <summary>
        /// Builds the Get response that would report this request's ONU and settings; the
        /// descriptor's request converter calls it.
        /// </summary>
        public GetOnuBridgingConfigurationResponse ToGetResponse()
        {
            var response = new GetOnuBridgingConfigurationResponse();
            response.Onu = Onu.Clone();
            response.AggLearnLim = AggLearnLim;
            response.FloodUnknownDa = FloodUnknownDa;
            response.AllowLocalSwitching = AllowLocalSwitching;
            response.DownstreamBurstTolerance = DownstreamBurstTolerance;

            return response;
        }
        #endregion
    }
}
