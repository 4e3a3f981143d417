/*
 * Defines the request and response of one statistics query, both numbered 312, and the descriptors
 * that let generic code find and edit their fields. The request carries a target label and a list
 * of stat IDs; the response carries a target label and a list of statistic values. TrySend hands
 * the request and an empty response to the connection, and SendResult rejects a successful reply
 * whose target differs from the one asked about. Unlike GetStatisticsUtil, neither message writes
 * a count before its list; each list runs to the end of the stream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     Block of data used in Get/Set Statistics
    /// </summary>
    public class GetStatisticsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetStatisticsRequest>
    {
        #region Strongly-typed Fields

        private TaggedLabelBase target;

        /// <summary>
        ///     The device to gather statistics from
        /// </summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if ((object) value == (object) Target) return;
                if ((object) value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        private BoundedList<StatId> requestStatIDs;

        /// <summary>
        ///     The statistic ID
        /// </summary>
        public BoundedList<StatId> RequestStatIDs
        {
            get { return requestStatIDs; }
            set
            {
                if ((object) value == (object) RequestStatIDs) return;
                if ((object) value == null) throw new ArgumentNullException();
                // The bounds set in the constructor are fixed for the life of the object; any list
                // assigned here must carry the same pair or ArgumentException is thrown.
                if (value.MinimumEntries != requestStatIDs.MinimumEntries ||
                    value.MaximumEntries != requestStatIDs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                requestStatIDs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RequestStatIDs"));
            }
        }

        #endregion

        public GetStatisticsRequest()
        {
            target = new TaggedLabelUnknown();
            // These are the same bounds GetStatisticsUtil uses, which lets that class pass its
            // list straight into this property.
            requestStatIDs = new BoundedList<StatId>(-1, 1000);
        }

        /// <summary>
        /// Chaining to this() first creates the list, so AddRange fills a list that already has its
        /// bounds; a null target is refused by the setter.
        /// </summary>
        public GetStatisticsRequest(TaggedLabelBase target, IEnumerable<StatId> requestStatIDs)
            : this()
        {
            this.Target = target;
            this.RequestStatIDs.AddRange(requestStatIDs);
        }

        /// <summary>
        /// With a target alone, as in new GetStatisticsRequest(t), this overload is chosen with an
        /// empty array, giving a request with no stat IDs.
        /// </summary>
        public GetStatisticsRequest(TaggedLabelBase target, params StatId[] requestStatIDs)
            : this()
        {
            this.Target = target;
            this.RequestStatIDs.AddRange(requestStatIDs);
        }

        #region IMessagePart Members

        /// <summary>
        /// This number must agree with GetStatisticsResponse's and with the 312 given to
        /// GetStatisticsDescriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 312; }
        }

        #region ISendable members

        /// <summary>
        /// Narrows the generic send result to this message's request and response types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // This check runs only on success. The reply's target must Equal the request's,
                // otherwise construction throws, so TrySend throws in that case as Send does.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(string.Format(
                                                           "ID field mismatch! Target value was {0}, is now {1}",
                                                           Request.Target, Response.Target));
            }

            /// <summary>
            /// Hides the base property with a typed cast of the same object.
            /// </summary>
            public new GetStatisticsRequest Request
            {
                get { return (GetStatisticsRequest) base.Request; }
            }

            public new GetStatisticsResponse Response
            {
                get { return (GetStatisticsResponse) base.Response; }
            }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is given to the connection to fill in, so each send gets its
            // own reply instance.
            return new SendResult(olt.Send(this, new GetStatisticsResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var ret = TrySend(olt);
            // Send differs from TrySend only in raising the errors the result records once it is
            // built.
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Takes the timeout as a TimeSpan; the int overload below takes it in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetStatisticsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetStatisticsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        #endregion
        #endregion

        #region IBytePackable Members

        #region IEquatable<GetStatisticsRequest> Members

        /// <summary>
        /// Lists compare entry by entry, so two requests built separately with the same target and
        /// IDs are equal.
        /// </summary>
        public bool Equals(GetStatisticsRequest other)
        {
            if ((object) other == null) return false;
            return Target.Equals(other.Target) &&
                   RequestStatIDs.EntriesEqual(other.RequestStatIDs);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
            // The layout is the target followed directly by each stat ID with no count, so the
            // reader finds the end of the list at the end of the stream.
            Target.Pack(writer);

            for (int i = 0; i < RequestStatIDs.Count; i++)
            {
                RequestStatIDs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            try
            {
                RequestStatIDs.Clear();
                // Entries are read until the stream is exhausted, so the reader must hold exactly
                // this message: any trailing bytes would be read as more stat IDs, and the stream
                // must support Length. Example: a target followed by three packed IDs runs the
                // loop three times and stops when Position equals Length.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    StatId @in = new StatId();
                    @in.Unpack(reader);
                    RequestStatIDs.Add(@in);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("RequestStatIDs", ex.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int len = 0;
            // The total matches Pack: the target's own length plus each entry, with no count
            // bytes.
            len += Target.GetByteLength();
            for (int i = 0; i < RequestStatIDs.Count; i++)
            {
                len += RequestStatIDs[i].GetByteLength();
            }
            return len;
        }

        #endregion

        public GetStatisticsRequest Clone()
        {
            GetStatisticsRequest clone = new GetStatisticsRequest();
            // The label and list are deep-copied and pass through the setters, so the cloned list
            // must keep the original bounds to pass the check.
            clone.Target = (TaggedLabelBase) this.Target.Clone();
            clone.RequestStatIDs = this.RequestStatIDs.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    ///     Block of data used in Get/Set Statistics
    /// </summary>
    public class GetStatisticsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetStatisticsResponse>
    {
        #region Strongly-typed Fields

        private TaggedLabelBase target;

        /// <summary>
        ///     The target device
        /// </summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if ((object) value == (object) Target) return;
                if ((object) value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        private BoundedList<StatisticValue> resultStats;

        /// <summary>
        ///     The statistics to gather
        /// </summary>
        public BoundedList<StatisticValue> ResultStats
        {
            get { return resultStats; }
            set
            {
                if ((object) value == (object) ResultStats) return;
                if ((object) value == null) throw new ArgumentNullException();
                // The bounds here are the BoundedList defaults set in the constructor, so an
                // assigned list must have been built with those same defaults.
                if (value.MinimumEntries != resultStats.MinimumEntries ||
                    value.MaximumEntries != resultStats.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                resultStats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResultStats"));
            }
        }

        #endregion

        public GetStatisticsResponse()
        {
            target = new TaggedLabelUnknown();
            resultStats = new BoundedList<StatisticValue>();
        }

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            // Shares the number 312 with the request.
            get { return 312; }
        }

        #endregion

        #region IBytePackable Members

        #region IEquatable<GetStatisticsResponse> Members

        public bool Equals(GetStatisticsResponse other)
        {
            if ((object) other == null) return false;
            return Target.Equals(other.Target) &&
                   ResultStats.EntriesEqual(other.ResultStats);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
            // The layout matches the request's: the target, then the values with no count, so
            // ResultStats is read back until the stream ends.
            Target.Pack(writer);

            for (int i = 0; i < ResultStats.Count; i++)
            {
                ResultStats[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            try
            {
                ResultStats.Clear();
                // An empty remainder after the target leaves ResultStats empty rather than
                // failing.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    StatisticValue @in = new StatisticValue();
                    @in.Unpack(reader);
                    ResultStats.Add(@in);
                }
            }
            catch (MessageUnpackException ex)
            {
                // The field name is put before the inner failure path; other exception types pass
                // through unwrapped.
                throw new MessageUnpackException("ResultStats", ex.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int len = 0;
            len += Target.GetByteLength();
            for (int i = 0; i < ResultStats.Count; i++)
            {
                len += ResultStats[i].GetByteLength();
            }
            return len;
        }

        #endregion

        #region Inner Implementation Details

        public GetStatisticsResponse Clone()
        {
            GetStatisticsResponse clone = new GetStatisticsResponse();
            clone.Target = (TaggedLabelBase) this.Target.Clone();
            clone.ResultStats = this.ResultStats.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    /// Ties message number 312 to the request and response types, together with its name, labels
    /// and category.
    /// </summary>
    internal class GetStatisticsDescriptor : MessageDescriptor
    {
        public GetStatisticsDescriptor()
            : base(typeof (GetStatisticsRequest), typeof (GetStatisticsResponse), 312,
                   "GetStatistics", "Get Statistics", "Get statistics for a device",
                   Categories.Statistics)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters in either direction; a new empty array is returned on each read.
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists all three fields in order: the shared target, the request's IDs, then the
            // response's values. Each call builds new descriptor objects.
            IFieldDescriptor[] ret = new IFieldDescriptor[3];
            ret[0] = new GetStatistics_IDField_TargetFieldDescriptor();
            ret[1] = new GetStatistics_Request_RequestStatIDsFieldDescriptor();
            ret[2] = new GetStatistics_Response_ResultStatsFieldDescriptor();
            return ret;
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only the target identifies the message, the same field SendResult compares on each
            // successful reply.
            IFieldDescriptor[] ret = new IFieldDescriptor[1];
            ret[0] = new GetStatistics_IDField_TargetFieldDescriptor();
            return ret;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Request fields are the target plus the stat IDs; the response fields below are the
            // target plus the values.
            IFieldDescriptor[] ret = new IFieldDescriptor[2];
            ret[0] = new GetStatistics_IDField_TargetFieldDescriptor();
            ret[1] = new GetStatistics_Request_RequestStatIDsFieldDescriptor();
            return ret;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] ret = new IFieldDescriptor[2];
            ret[0] = new GetStatistics_IDField_TargetFieldDescriptor();
            ret[1] = new GetStatistics_Response_ResultStatsFieldDescriptor();
            return ret;
        }
    }

    /// <summary>
    /// One descriptor serves both message types, reading and writing Target on whichever parent it
    /// is given.
    /// </summary>
    internal class GetStatistics_IDField_TargetFieldDescriptor
        : FieldDescriptor<TaggedLabelBase, GetStatisticsRequest, GetStatisticsResponse>
    {
        public GetStatistics_IDField_TargetFieldDescriptor()
            : base("Target", "Target",
                   "The device to gather statistics from")
        {
        }

        public override TaggedLabelBase GetValue(GetStatisticsRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetStatisticsRequest parent, TaggedLabelBase value)
        {
            // Goes through the Target setter, so null is refused and a different object raises a
            // change event.
            parent.Target = value;
        }

        public override TaggedLabelBase GetValue(GetStatisticsResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetStatisticsResponse parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    }

    internal class GetStatistics_Request_RequestStatIDsFieldDescriptor
        : FieldDescriptor<BoundedList<StatId>,
          GetStatisticsRequest>
    {
        public GetStatistics_Request_RequestStatIDsFieldDescriptor()
            : base("RequestStatIDs", "Request Stat I Ds",
                   "The statistic ID")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The 1000 here is the same upper bound the request's BoundedList is built with.
            return new ListFieldInfo<StatId>(null, 1000, null, null);
        }

        public override BoundedList<StatId> GetValue(GetStatisticsRequest parent)
        {
            return parent.RequestStatIDs;
        }

        public override void SetValue(GetStatisticsRequest parent, BoundedList<StatId> value)
        {
            // Goes through the RequestStatIDs setter, so a list built with bounds other than -1
            // and 1000 is refused.
            parent.RequestStatIDs = value;
        }
    }

    internal class GetStatistics_Response_ResultStatsFieldDescriptor
        : FieldDescriptor<BoundedList<StatisticValue>,
          GetStatisticsResponse>
    {
        public GetStatistics_Response_ResultStatsFieldDescriptor()
            : base("ResultStats", "Result Stats",
                   "The statistics to gather")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // All four arguments are null, unlike the 1000 given for the request's list.
            return new ListFieldInfo<StatisticValue>(null, null, null, null);
        }

        public override BoundedList<StatisticValue> GetValue(GetStatisticsResponse parent)
        {
            return parent.ResultStats;
        }

        public override void SetValue(GetStatisticsResponse parent, BoundedList<StatisticValue> value)
        {
            // The ResultStats setter's bound check applies, so the list must carry the response's
            // default bounds.
            parent.ResultStats = value;
        }
    }
}
