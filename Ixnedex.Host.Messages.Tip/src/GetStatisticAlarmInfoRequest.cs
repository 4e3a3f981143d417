/*
 * Builds the statistic-alarm-info get request, which is identified by a target label and a
 * statistic id, and sends it over an OltCommunication under message ID 0x175. Each Send overload
 * supplies a fresh GetStatisticAlarmInfoResponse. It wraps the outcome in SendResult, which checks
 * that a successful reply echoes both the target and the stat. ToSetResponse turns the request
 * into a SetStatisticAlarmInfoResponse that carries copies of the same two fields. Pack, Unpack
 * and GetByteLength follow one order: Target first, then Stat.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetStatisticAlarmInfoRequest : PackableBase, IMessageRequest, IEquatable<GetStatisticAlarmInfoRequest>
    {
        private TaggedLabelBase target;
        /// <summary>
        /// Never null: both constructors create a StatId, and the Stat setter rejects null.
        /// </summary>
        private StatId stat;

        public GetStatisticAlarmInfoRequest()
        {
            target = new TaggedLabelUnknown();
            stat = new StatId();
        }

        /// <summary>
        /// Runs the setters after the defaults are made, so a null target or stat throws
        /// ArgumentNullException.
        /// </summary>
        public GetStatisticAlarmInfoRequest(TaggedLabelBase target, StatId stat) : this()
        {
            Target = target;
            Stat = stat;
        }

        public TaggedLabelBase Target { get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
        public StatId Stat { get { return stat; } set { if (value == null) throw new ArgumentNullException(); stat = value; } }

        #region Implementation of IMessageRequest

        ushort IMessagePart.MessageID { get { return 0x175; } }

        /// <summary>
        /// The overloads differ only in the timeout they pass on to olt.Send.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetStatisticAlarmInfoResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetStatisticAlarmInfoResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetStatisticAlarmInfoResponse(), timeoutMs));
        }

        #endregion

        #region Implementation of IEquatable<in GetStatisticAlarmInfoRequest>

        public bool Equals(GetStatisticAlarmInfoRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return
                Target.Equals(other.Target)
                && Stat.Equals(other.Stat)
                ;
        }

        #endregion

        #region Overrides of PackableBase

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Stat.Pack(writer);
        }

        /// <summary>
        /// Target is replaced by the label StaticUnpack returns, while Stat is filled in place on
        /// the existing StatId. This relies on Stat being non-null, which the constructors and the
        /// setter guarantee.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
            Stat.Unpack(reader);
        }

        #endregion

        #region Implementation of IHasByteLength

        public int GetByteLength()
        {
            var ret = 0;
            ret += Target.GetByteLength();
            // The total is the sum of the two parts with no extra prefix, so a 6-byte target and a
            // 4-byte stat give 10.
            ret += Stat.GetByteLength();
            return ret;
        }

        #endregion

        #region Implementation of ICloneable<out GetStatisticAlarmInfoRequest>

        public new GetStatisticAlarmInfoRequest Clone()
        {
            var ret = new GetStatisticAlarmInfoRequest();
            // Both fields are set from their Clone results instead of being assigned this
            // request's own objects.
            ret.Target = (TaggedLabelBase)Target.Clone();
            ret.Stat = Stat.Clone();
            return ret;
        }

        #endregion

        #region Implementation of ICloneable

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Builds the set response that matches this request's two ID fields, cloning each field
        /// the same way Clone does.
        /// </summary>
        public SetStatisticAlarmInfoResponse ToSetResponse()
        {
            var ret = new SetStatisticAlarmInfoResponse();
            ret.Target = (TaggedLabelBase)Target.Clone();
            ret.Stat = Stat.Clone();
            return ret;
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Failed sends skip both checks. Target is compared before Stat, so when both
                // differ, the exception reports the Target mismatch.
                if (IsSuccess)
                {
                    if (!Request.Target.Equals(Response.Target))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }
                    if (!Request.Stat.Equals(Response.Stat))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Stat value was {0}, is now {1}", Request.Stat, Response.Stat));
                    }
                }
            }

            /// <summary>
            /// Typed views over the base result, and the casts hold for results that Send builds.
            /// </summary>
            public new GetStatisticAlarmInfoRequest Request { get { return (GetStatisticAlarmInfoRequest)base.Request; } }
            public new GetStatisticAlarmInfoResponse Response { get { return (GetStatisticAlarmInfoResponse)base.Response; } }
        }
    }
}
