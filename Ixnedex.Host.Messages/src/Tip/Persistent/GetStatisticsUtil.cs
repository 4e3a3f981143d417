/*
 * Keeps a statistics query and its last answer together with a connection, so the query can be
 * sent again and its results read from the same object. TryGet copies Target and RequestStatIDs
 * into a fresh GetStatisticsRequest and sends it over the stored connection. On success it copies
 * the reply's Target and ResultStats back in. Get does the same but throws on error. The
 * connection comes from the constructor or ReInitializeOltConnection and must be set before
 * sending. Pack and Unpack write and read the target and both lists, each list preceded by its
 * count.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    ///     Persistent util for gathering statistics from specific devices.
    /// </summary>
    public class GetStatisticsUtil : PackableNotifyBase, ICloneable, IEquatable<GetStatisticsUtil>
    {
        /// <summary>
        /// Not part of the packed, compared or cloned data; Clone hands the same connection object
        /// to the copy.
        /// </summary>
        private OltCommunication olt;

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
                // Compared by reference, so assigning an equal but distinct label, as TryGet may
                // do with the reply's target, still raises the event.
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
                // A replacement list must carry the same bounds as the current one, and the
                // constructor fixes those, so a list built with other bounds is refused with
                // ArgumentException.
                if (value.MinimumEntries != requestStatIDs.MinimumEntries ||
                    value.MaximumEntries != requestStatIDs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                requestStatIDs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RequestStatIDs"));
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
                if (value.MinimumEntries != resultStats.MinimumEntries ||
                    value.MaximumEntries != resultStats.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                resultStats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResultStats"));
            }
        }

        #endregion

        public GetStatisticsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            target = new TaggedLabelUnknown();
            // These bounds, -1 and 1000, are the ones GetStatisticsRequest builds its list with,
            // so TryGet can hand this list to the request's setter without tripping its bound
            // check.
            requestStatIDs = new BoundedList<StatId>(-1, 1000);
            // Default bounds, the same as the list GetStatisticsResponse creates, so the reply's
            // list passes the ResultStats setter.
            resultStats = new BoundedList<StatisticValue>();
        }

        /// <summary>
        /// Leaves the connection null; ReInitializeOltConnection must be called before Get or
        /// TryGet, which pass it straight to the request's send.
        /// </summary>
        public GetStatisticsUtil()
            : this(null)
        {
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            var ret = TryGet();
            // Errors are raised from the returned result, so Get and TryGet share one send path.
            ret.ThrowErrorExceptions();
        }

        public GetStatisticsRequest.SendResult TryGet()
        {
            GetStatisticsRequest request = new GetStatisticsRequest();
            request.Target = this.Target;
            // The request receives this same list object, not a copy, so changes to one show in
            // the other.
            request.RequestStatIDs = this.RequestStatIDs;

            // SendResult's constructor throws IDFieldMismatchException when a successful reply
            // names a different target, so TryGet can throw despite its name.
            var ret = request.TrySend(olt);

            // On failure the previous Target and ResultStats are kept untouched.
            if ( ret.IsSuccess)
            {
                // Because of the target check in SendResult, this only swaps in a label equal to
                // the one sent.
                Target = ret.Response.Target;
                ResultStats = ret.Response.ResultStats;
            }

            return ret;
        }

        public GetStatisticsUtil Clone()
        {
            // The label and lists are cloned and pass through the setters, so the cloned lists
            // must keep the bounds those setters check.
            GetStatisticsUtil clone = new GetStatisticsUtil(olt);
            clone.Target = (TaggedLabelBase) this.Target.Clone();
            clone.RequestStatIDs = this.RequestStatIDs.Clone();
            clone.ResultStats = this.ResultStats.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #region IEquatable<GetStatisticsUtil> Members

        /// <summary>
        /// Lists are compared entry by entry and the connection is ignored, so two utilities on
        /// different connections holding the same data are equal.
        /// </summary>
        public bool Equals(GetStatisticsUtil other)
        {
            if ( (object) other == null ) return false;
            return Target.Equals(other.Target) &&
                   RequestStatIDs.EntriesEqual(other.RequestStatIDs) &&
                   ResultStats.EntriesEqual(other.ResultStats);
        }

        #endregion

        /// <summary>
        /// Requests and results are each written as a two-byte count followed by the entries, so
        /// Unpack can tell where the stat IDs end.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);

            // The cast keeps the low 16 bits of the count; the request list's upper bound of 1000
            // fits. For example, three IDs are written as the bytes 03 00, since BinaryWriter is
            // little-endian.
            writer.Write((ushort)RequestStatIDs.Count);
            for (int i = 0; i < RequestStatIDs.Count; i++)
            {
                RequestStatIDs[i].Pack(writer);
            }

            writer.Write((ushort)ResultStats.Count);
            for (int i = 0; i < ResultStats.Count; i++)
            {
                ResultStats[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack returns a new label read from the stream, so the setter replaces
                // the object and raises a change event.
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The field name is put in front of the inner failure path, so a failure deep
                // inside the label is reported with its full path.
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            ushort requestStatIDsCount = 0;
            try
            {
                // BinaryReader reads little-endian, so the bytes 02 00 give a count of 2.
                requestStatIDsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                // Any error here, such as the stream ending, is reported with only this name; the
                // inner exception is dropped.
                throw new MessageUnpackException("RequestStatIDsCount");
            }

            try
            {
                // Clearing the existing list instead of assigning a new one keeps its bounds and
                // raises no PropertyChanged for RequestStatIDs.
                RequestStatIDs.Clear();
                // This loop reads only as many stat IDs as the count before them says, so the
                // results loop that follows starts at the results.
                while (RequestStatIDs.Count < requestStatIDsCount)
                {
                    StatId @in = new StatId();
                    @in.Unpack(reader);
                    RequestStatIDs.Add(@in);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException from an entry is wrapped with the field name; any
                // other exception leaves this method unchanged.
                throw new MessageUnpackException("RequestStatIDs", ex.FailurePath);
            }

            ushort resultStatsCount = 0;
            try
            {
                resultStatsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ResultStatsCount");
            }

            try
            {
                ResultStats.Clear();
                // This uses the same counted read as the stat IDs. As this is the last field,
                // anything after the results is left unread in the stream.
                while (ResultStats.Count < resultStatsCount)
                {
                    StatisticValue @in = new StatisticValue();
                    @in.Unpack(reader);
                    ResultStats.Add(@in);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("ResultStats", ex.FailurePath);
            }
        }
    }
}
