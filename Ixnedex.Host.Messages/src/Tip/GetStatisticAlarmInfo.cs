/*
 * Defines the request and response for message 373, which reads the alarm settings of one
 * statistic on a target. The request adds sending and cloning to the Target and Stat it inherits.
 * Each TrySend overload passes the request and a fresh empty response to OltCommunication.Send and
 * wraps the result in SendResult. Each Send overload then raises any error exceptions. SendResult
 * checks that the response echoes the request's ID fields. The response base holds four
 * change-notifying properties that are never null and packs them in a fixed order. Unpacking
 * treats every byte after Info as additional-info entries.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Request the alarm status for a given statistic
    /// </summary>
    public class GetStatisticAlarmInfoRequest : GetStatisticAlarmInfoRequestBase, IMessageRequest, IEquatable<GetStatisticAlarmInfoRequest>
    {

        public GetStatisticAlarmInfoRequest()
            : base() {}

        /// <summary>
        /// Assigns through the inherited properties rather than the fields, so any checks in those
        /// setters still apply.
        /// </summary>
        public GetStatisticAlarmInfoRequest(TaggedLabelBase target, StatId stat)
            : this()
        {
            Target = target;
            Stat = stat;
        }

        /// <summary>
        /// Both the request and the response report ID 373, the same ID the descriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 373; } }

        /// <summary>
        /// Send this GetStatisticAlarmInfoRequest, but don't throw an exception if it fails.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // The empty response is filled in by Send. On a successful send the SendResult
            // constructor can still throw IDFieldMismatchException, so this "Try" form is not free
            // of exceptions.
            return new SendResult(olt.Send(this, new GetStatisticAlarmInfoResponse()));
        }
        /// <summary>
        /// Send this GetStatisticAlarmInfoRequest.
        /// </summary>
        /// <exception cref="SendTargetTimeoutException"/>
        /// <exception cref="SendTargetException"/>
        public SendResult Send(OltCommunication olt)
        {
            // Builds the result first, so the ID check runs, and only then turns error results
            // into exceptions.
            var ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }
        
        /// <summary>
        /// Send this GetStatisticAlarmInfoRequest, but don't throw an exception if it fails.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the plain TrySend but passes a TimeSpan timeout to Send.
            return new SendResult(olt.Send(this, new GetStatisticAlarmInfoResponse(), timeout));
        }
        /// <summary>
        /// Send this GetStatisticAlarmInfoRequest.
        /// </summary>
        /// <exception cref="SendTargetTimeoutException"/>
        /// <exception cref="SendTargetException"/>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Send this GetStatisticAlarmInfoRequest, but don't throw an exception if it fails.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same again, with the timeout given in milliseconds as an int.
            return new SendResult(olt.Send(this, new GetStatisticAlarmInfoResponse(), timeoutMs));
        }
        /// <summary>
        /// Send this GetStatisticAlarmInfoRequest.
        /// </summary>
        /// <exception cref="SendTargetTimeoutException"/>
        /// <exception cref="SendTargetException"/>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// The request adds no fields of its own, so equality is fully decided by the base
        /// comparison.
        /// </summary>
        public bool Equals(GetStatisticAlarmInfoRequest other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }

        /// <summary>
        /// No extra bytes are written beyond the base fields, so the packed length is the base
        /// length.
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
            var ret = base.GetByteLength();

            return ret;
        }

        /// <summary>
        /// Makes a deep copy by cloning Target and Stat; Target's clone is cast back to
        /// TaggedLabelBase before it is assigned.
        /// </summary>
        public GetStatisticAlarmInfoRequest Clone()
        {
            var ret = new GetStatisticAlarmInfoRequest();
            ret.Target = (TaggedLabelBase)Target.Clone();
            ret.Stat = Stat.Clone();

            return ret;
        }
        /// <summary>
        /// The explicit ICloneable member routes to the typed Clone, so both give the same deep
        /// copy.
        /// </summary>
        object ICloneable.Clone() { return Clone(); }
        
        /// <summary>
        /// Copies only the ID fields into a new Set response; the descriptor's request converter
        /// calls this method.
        /// </summary>
        public SetStatisticAlarmInfoResponse ToSetResponse()
        {
            var ret = new SetStatisticAlarmInfoResponse();
            ret.Target = (TaggedLabelBase)Target.Clone();
            ret.Stat = Stat.Clone();

            return ret;
        }

        /// <summary>
        /// Result from sending a <see cref="GetStatisticAlarmInfoRequest"/>.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The check runs only when IsSuccess is true. If the returned Target or Stat does not
            /// equal the one sent, the constructor throws IDFieldMismatchException with both values
            /// in its message.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    if (!Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    if (!Request.Stat.Equals(Response.Stat)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Stat value was {0}, is now {1}", Request.Stat, Response.Stat));
                }
            }

            /// <summary>
            /// The <see cref="GetStatisticAlarmInfoRequest"/> that was sent.
            /// </summary>
            public new GetStatisticAlarmInfoRequest Request { get { return (GetStatisticAlarmInfoRequest)base.Request; } }
            /// <summary>
            /// The <see cref="GetStatisticAlarmInfoResponse"/> received in response to the request.
            /// </summary>
            public new GetStatisticAlarmInfoResponse Response { get { return (GetStatisticAlarmInfoResponse)base.Response; } }
        }
    }

    /// <summary>
    /// Holds the response data with change notification; the default constructor gives all four
    /// fields non-null values.
    /// </summary>
    public class GetStatisticAlarmInfoResponseBase : PackableNotifyBase, IEquatable<GetStatisticAlarmInfoResponseBase> {
        private TaggedLabelBase target;
        private StatId stat;
        private StatisticAlarmInfoBase info;
        private BoundedList<StatisticAlarmAdditionalInfoBase> additionalInfo;

        public GetStatisticAlarmInfoResponseBase()
            : base() {
            // Placeholder "Unknown" objects and an empty list mean the getters, Pack and
            // GetByteLength work on a newly built object.
            target = new TaggedLabelUnknown();
            stat = new StatId();
            info = new StatisticAlarmInfoUnknown();
            additionalInfo = new BoundedList<StatisticAlarmAdditionalInfoBase>();
        }

        /// <summary>
        /// Adds the entries with AddRange to the list created by this() instead of replacing it, so
        /// that list keeps its default bounds.
        /// </summary>
        public GetStatisticAlarmInfoResponseBase(
            TaggedLabelBase target,
            StatId stat,
            StatisticAlarmInfoBase info,
            IEnumerable<StatisticAlarmAdditionalInfoBase> additionalInfo
        )
            : this()
        {
            Target = target;
            Stat = stat;
            Info = info;
            AdditionalInfo.AddRange(additionalInfo);
        }

        /// <summary>
        /// A params overload; calling it with no trailing arguments leaves AdditionalInfo empty.
        /// </summary>
        public GetStatisticAlarmInfoResponseBase(
            TaggedLabelBase target,
            StatId stat,
            StatisticAlarmInfoBase info,
            params StatisticAlarmAdditionalInfoBase[] additionalInfo
        )
            : this()
        {
            Target = target;
            Stat = stat;
            Info = info;
            AdditionalInfo.AddRange(additionalInfo);
        }

        public TaggedLabelBase Target {
            get { return target; }
            set {
                // Assigning the value already held returns early and raises no PropertyChanged
                // event.
                if (value == Target)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
                // The event is raised only after the field has been updated, so handlers see the
                // new value.
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public StatId Stat {
            get { return stat; }
            set {
                if (value == Stat)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                stat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Stat"));
            }
        }

        public StatisticAlarmInfoBase Info {
            get { return info; }
            set {
                if (value == Info)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        public BoundedList<StatisticAlarmAdditionalInfoBase> AdditionalInfo {
            get { return additionalInfo; }
            set {
                if (value == AdditionalInfo)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must have the same MinimumEntries and MaximumEntries, so
                // swapping the list cannot change its limits. A list with a different
                // MaximumEntries throws.
                if (value.MinimumEntries != additionalInfo.MinimumEntries || value.MaximumEntries != additionalInfo.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                additionalInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdditionalInfo"));
            }
        }

        
        /// <summary>
        /// All four fields must match; the list is compared with EntriesEqual rather than reference
        /// Equals.
        /// </summary>
        public bool Equals(GetStatisticAlarmInfoResponseBase other) {
            if (other == null)
            {
                return false;
            }

            return Target.Equals(other.Target)
                && Stat.Equals(other.Stat)
                && Info.Equals(other.Info)
                && AdditionalInfo.EntriesEqual(other.AdditionalInfo);
        }

        /// <summary>
        /// Writes Target, Stat and Info, then each entry with no count prefix. Unpack relies on
        /// this layout by reading entries until the stream ends.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            Target.Pack(writer);
            Stat.Pack(writer);
            Info.Pack(writer);
            for (int i = 0; i < AdditionalInfo.Count; ++i)
            {
                AdditionalInfo[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader) {
            try
            {
                // Target and Info are replaced by objects that StaticUnpack builds from the
                // stream, while Stat is unpacked in place into the existing object.
                Target = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Rethrows with this field's name and the inner failure path, so an error shows
                // which field failed.
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
            try
            {
                Stat.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Stat", ex.FailurePath);
            }
            try
            {
                Info = Ixnedex.Host.Messages.Tip.Structures.StatisticAlarmInfoBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Info", ex.FailurePath);
            }
            try
            {
                // Clears first so that unpacking into a reused object does not append to old
                // entries. The stream must end where this message ends, because any trailing bytes
                // would be read as more entries.
                AdditionalInfo.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var item = Ixnedex.Host.Messages.Tip.Structures.StatisticAlarmAdditionalInfoBase.StaticUnpack(reader);
                    AdditionalInfo.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("AdditionalInfo", ex.FailurePath);
            }
        }

        /// <summary>
        /// Sums the same parts that Pack writes; an empty AdditionalInfo adds 0.
        /// </summary>
        public virtual int GetByteLength() {
            var ret = 0;
            ret += Target.GetByteLength();
            ret += Stat.GetByteLength();
            ret += Info.GetByteLength();
            for (int i = 0; i < AdditionalInfo.Count; ++i)
            {
                ret += AdditionalInfo[i].GetByteLength();
            }

            return ret;
        }
    }

    /// <summary>
    /// The concrete response type that TrySend passes to Send for message 373.
    /// </summary>
    public class GetStatisticAlarmInfoResponse : GetStatisticAlarmInfoResponseBase, IMessageResponse, IEquatable<GetStatisticAlarmInfoResponse> {
        public GetStatisticAlarmInfoResponse()
            : base() {
        }

        ushort IMessagePart.MessageID { get { return 373; } }

        /// <summary>
        /// No fields are added here, so the base comparison decides equality.
        /// </summary>
        public bool Equals(GetStatisticAlarmInfoResponse other) {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            var ret = base.GetByteLength();

            return ret;
        }

        /// <summary>
        /// Deep-copies all four fields. The cloned list goes through the AdditionalInfo setter,
        /// which throws unless its bounds match the new object's default list.
        /// </summary>
        public GetStatisticAlarmInfoResponse Clone()
        {
            var ret = new GetStatisticAlarmInfoResponse();
            ret.Target = (TaggedLabelBase)Target.Clone();
            ret.Stat = Stat.Clone();
            ret.Info = (StatisticAlarmInfoBase)Info.Clone();
            ret.AdditionalInfo = AdditionalInfo.Clone();

            return ret;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// The reverse of the request conversion: copies all four fields into a Set request, which
        /// the descriptor's response converter uses.
        /// </summary>
        public SetStatisticAlarmInfoRequest ToSetRequest()
        {
            var ret = new SetStatisticAlarmInfoRequest();
            ret.Target = (TaggedLabelBase)Target.Clone();
            ret.Stat = Stat.Clone();
            ret.Info = (StatisticAlarmInfoBase)Info.Clone();
            ret.AdditionalInfo = AdditionalInfo.Clone();

            return ret;
        }
    }
}
