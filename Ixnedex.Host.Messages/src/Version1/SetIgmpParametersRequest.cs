/*
 * Carries the twenty IGMP settings of the set-IGMP-parameters request, ID 0x6b, stored in the
 * inherited get-response base. The settings cover query counts and intervals, retransmit settings,
 * a VLAN tag, queue and bandwidth figures, a delay mode, a burst size, a proxy IP address and
 * option bits. The request sends itself through an OltCommunication, with an optional timeout, and
 * wraps the outcome in SendResult. Packing, byte length and equality come from the base unchanged.
 * Clone and ToGetResponse copy every value, cloning VlanTag and ProxyIpAddr.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetIgmpParametersRequest : GetIgmpParametersResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetIgmpParametersRequest>
    {
        public SetIgmpParametersRequest()
            : base()
        {
        }

        /// <summary>
        /// Runs the default constructor, then sets each inherited property in parameter order.
        /// minBw and maxAllowedBw are UInt32; the counts and intervals are UInt16.
        /// </summary>
        public SetIgmpParametersRequest(
            UInt16 maxIgmpGroups,
            UInt16 robustnessCount,
            UInt16 generalQueryInterval,
            UInt16 generalQueryResponseTimeout,
            UInt16 generalQueryResponseWindow,
            UInt16 startQueryCount,
            UInt16 startQueryInterval,
            UInt16 lastMemQueryCount,
            UInt16 lastMemQueryInterval,
            UInt16 lastMemQueryResponseWindow,
            UInt16 rexmitCount,
            UInt16 rexmitInterval,
            Utilities.VlanTag vlanTag,
            UInt16 numQueues,
            UInt32 minBw,
            UInt32 maxAllowedBw,
            Ixnedex.Host.Messages.Version1.Structures.DelayMode delayMode,
            UInt16 maxBurst,
            Utilities.IpAddress proxyIpAddr,
            Ixnedex.Host.Messages.Version1.Structures.OltIgmpOptions optionBits
        )
            : this()
        {
            this.MaxIgmpGroups = maxIgmpGroups;
            this.RobustnessCount = robustnessCount;
            this.GeneralQueryInterval = generalQueryInterval;
            this.GeneralQueryResponseTimeout = generalQueryResponseTimeout;
            this.GeneralQueryResponseWindow = generalQueryResponseWindow;
            this.StartQueryCount = startQueryCount;
            this.StartQueryInterval = startQueryInterval;
            this.LastMemQueryCount = lastMemQueryCount;
            this.LastMemQueryInterval = lastMemQueryInterval;
            this.LastMemQueryResponseWindow = lastMemQueryResponseWindow;
            this.RexmitCount = rexmitCount;
            this.RexmitInterval = rexmitInterval;
            this.VlanTag = vlanTag;
            this.NumQueues = numQueues;
            this.MinBw = minBw;
            this.MaxAllowedBw = maxAllowedBw;
            this.DelayMode = delayMode;
            this.MaxBurst = maxBurst;
            this.ProxyIpAddr = proxyIpAddr;
            this.OptionBits = optionBits;
        }


        /// <summary>
        /// Explicit implementation, reachable only through IMessagePart. The value 0x6b has to
        /// match the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x6b; } }


        #region Send Methods


        /// <summary>
        /// Passes this request and a fresh empty response to olt.Send without a timeout. Errors
        /// remain in the returned result rather than being thrown.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetIgmpParametersResponse()));
        }

        /// <summary>
        /// TrySend followed by ThrowErrorExceptions, so a failed send surfaces as an exception
        /// instead of a result to inspect.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {

            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the first TrySend, but forwards a TimeSpan timeout to olt.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetIgmpParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {

            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same again, with the timeout given as a whole number of milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetIgmpParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {

            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Re-types Request and Response for callers. Its constructor adds no check of its own, so
        /// success or failure is whatever the base result reports.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            { }

            /// <summary>
            /// The casts assume the wrapped result holds this request type and a
            /// SetIgmpParametersResponse.
            /// </summary>
            public new SetIgmpParametersRequest Request { get { return (SetIgmpParametersRequest)base.Request; } }
            public new SetIgmpParametersResponse Response { get { return (SetIgmpParametersResponse)base.Response; } }
        }
        #endregion

        #region Equatable Members


        /// <summary>
        /// The object cast makes the null test a reference check. Field comparison is left to the
        /// base Equals.
        /// </summary>
        public bool Equals(SetIgmpParametersRequest other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        #endregion

        #region Packable Methods

        /// <summary>
        /// Adds no bytes of its own, and Unpack and GetByteLength likewise defer to the base, so
        /// the packed length is the base's length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable
        /// <summary>
        /// VlanTag and ProxyIpAddr are cloned so the copy shares neither object. A null value in
        /// either would throw NullReferenceException here. The eighteen other values are assigned
        /// directly.
        /// </summary>
        public new SetIgmpParametersRequest Clone()
        {
            SetIgmpParametersRequest ret = new SetIgmpParametersRequest();
            ret.MaxIgmpGroups = this.MaxIgmpGroups;
            ret.RobustnessCount = this.RobustnessCount;
            ret.GeneralQueryInterval = this.GeneralQueryInterval;
            ret.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            ret.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            ret.StartQueryCount = this.StartQueryCount;
            ret.StartQueryInterval = this.StartQueryInterval;
            ret.LastMemQueryCount = this.LastMemQueryCount;
            ret.LastMemQueryInterval = this.LastMemQueryInterval;
            ret.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            ret.RexmitCount = this.RexmitCount;
            ret.RexmitInterval = this.RexmitInterval;
            ret.VlanTag = this.VlanTag.Clone();
            ret.NumQueues = this.NumQueues;
            ret.MinBw = this.MinBw;
            ret.MaxAllowedBw = this.MaxAllowedBw;
            ret.DelayMode = this.DelayMode;
            ret.MaxBurst = this.MaxBurst;
            ret.ProxyIpAddr = this.ProxyIpAddr.Clone();
            ret.OptionBits = this.OptionBits;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Used by the descriptor's request converter. It copies the same twenty values as Clone,
        /// with the same two clones, into a GetIgmpParametersResponse.
        /// </summary>
        public GetIgmpParametersResponse ToGetResponse()
        {
            GetIgmpParametersResponse ret = new GetIgmpParametersResponse();
            ret.MaxIgmpGroups = this.MaxIgmpGroups;
            ret.RobustnessCount = this.RobustnessCount;
            ret.GeneralQueryInterval = this.GeneralQueryInterval;
            ret.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            ret.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            ret.StartQueryCount = this.StartQueryCount;
            ret.StartQueryInterval = this.StartQueryInterval;
            ret.LastMemQueryCount = this.LastMemQueryCount;
            ret.LastMemQueryInterval = this.LastMemQueryInterval;
            ret.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            ret.RexmitCount = this.RexmitCount;
            ret.RexmitInterval = this.RexmitInterval;
            ret.VlanTag = this.VlanTag.Clone();
            ret.NumQueues = this.NumQueues;
            ret.MinBw = this.MinBw;
            ret.MaxAllowedBw = this.MaxAllowedBw;
            ret.DelayMode = this.DelayMode;
            ret.MaxBurst = this.MaxBurst;
            ret.ProxyIpAddr = this.ProxyIpAddr.Clone();
            ret.OptionBits = this.OptionBits;
            return ret;
        }
    }
}
