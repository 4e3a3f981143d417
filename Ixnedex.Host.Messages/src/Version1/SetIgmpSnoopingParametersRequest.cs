/*
 * Builds the request that sets an ONU's IGMP snooping parameters under message ID 0x8A; its
 * payload, packing and equality all come from the base class. Each TrySend overload hands the
 * request and a fresh SetIgmpSnoopingParametersResponse to the OLT connection and wraps the
 * outcome in SendResult. The matching Send also calls ThrowErrorExceptions on it. SendResult
 * checks on success that the response names the same ONU as the request. Clone copies every field
 * including the presence flags, and ToGetResponse turns the request into a get-response carrying
 * the same values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetIgmpSnoopingParametersRequest : GetIgmpSnoopingParametersResponseBase, IMessageRequest, ICloneable, IEquatable<SetIgmpSnoopingParametersRequest>
    {
        public SetIgmpSnoopingParametersRequest()
        {
        }
        /// <summary>
        /// Chains to the parameterless constructor, so the port list starts empty with the base
        /// class's bounds before the entries are appended.
        /// </summary>
        public SetIgmpSnoopingParametersRequest(
            MacAddress onu,
            byte robustnessCount,
            byte lastMemberQueryCount,
            IEnumerable<OnuIgmpSnoopingPortCfg> portCfg,
            OnuIgmpFwdWays fwdMode,
            OnuIgmpSnoopingOpt snoopMode
            ) : this()
        {
           Onu = onu;
           RobustnessCount = robustnessCount;
           LastMemberQueryCount = lastMemberQueryCount;
           PortCfg.AddRange(portCfg);
           FwdMode = fwdMode;
           SnoopMode = snoopMode;
        }
        /// <summary>
        /// Implemented explicitly, so the ID is read through IMessagePart rather than from the
        /// class.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)0x8A; } }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetIgmpSnoopingParametersResponse()));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send differs from TrySend only by calling ThrowErrorExceptions; the ONU mismatch
            // check in SendResult runs in both.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetIgmpSnoopingParametersResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetIgmpSnoopingParametersResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The check runs only for a successful exchange. A mismatched ONU address makes
                // the SendResult constructor throw IDFieldMismatchException, so no result is
                // returned.
                if (IsSuccess && !Request.Onu.Equals(Response.Onu))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                }
            }
            /// <summary>
            /// Typed views that hide the base properties by casting the stored request and
            /// response.
            /// </summary>
            public new SetIgmpSnoopingParametersRequest Request { get { return (SetIgmpSnoopingParametersRequest)base.Request; } }
            public new SetIgmpSnoopingParametersResponse Response { get { return (SetIgmpSnoopingParametersResponse)base.Response; } }
        }
        public bool Equals(SetIgmpSnoopingParametersRequest other)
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
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        public SetIgmpSnoopingParametersRequest Clone()
        {
            var result = new SetIgmpSnoopingParametersRequest();
            result.Onu = Onu.Clone();
            result.RobustnessCount = RobustnessCount;
            result.LastMemberQueryCount = LastMemberQueryCount;
            // The setter accepts the cloned list only if it keeps the same entry bounds as this
            // object's list.
            result.PortCfg = PortCfg.Clone();
            result.FwdMode = FwdMode;
            // Presence flags are copied so the clone packs the same bytes as the source.
            result.HasFwdMode = HasFwdMode;
            result.SnoopMode = SnoopMode;
            result.HasSnoopMode = HasSnoopMode;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public GetIgmpSnoopingParametersResponse ToGetResponse()
        {
            var result = new GetIgmpSnoopingParametersResponse();
            result.Onu = Onu.Clone();
            result.RobustnessCount = RobustnessCount;
            result.LastMemberQueryCount = LastMemberQueryCount;
            result.PortCfg = PortCfg.Clone();
            // The presence flags are not copied here, so the result keeps its own HasFwdMode and
            // HasSnoopMode values.
            result.FwdMode = FwdMode;
            result.SnoopMode = SnoopMode;
            return result;
        }
    }
}
