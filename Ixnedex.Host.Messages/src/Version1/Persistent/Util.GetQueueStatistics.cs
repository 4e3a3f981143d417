/*
 * Keeps a local copy of message 145's fields together with an OLT connection. A caller sets Target
 * and Dir, calls Get, then reads the returned Stats from the same object. TryGet builds a
 * GetQueueStatisticsRequest from the current fields and sends it over the stored connection. On
 * success it copies the response's fields back, raising PropertyChanged for those that changed.
 * Pack and Unpack use the same byte layout as GetQueueStatisticsResponse: Target, Dir, a count
 * byte, then each entry.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetQueueStatisticsUtil : PackableNotifyBase, ICloneable, IEquatable<GetQueueStatisticsUtil>
    {
        /// <summary>
        /// Set only through ReInitializeOltConnection. It is null after the parameterless
        /// constructor, so a connection must be supplied before calling Get or TryGet.
        /// </summary>
        OltCommunication olt;

        /// <summary>The ONU port or ONU link to read statistics on</summary>
        private Structures.TaggedLabel target;
        /// <summary>Direction</summary>
        private Structures.Direction dir;
        /// <summary>Statistics body (per Q)</summary>
        private BoundedList<Structures.QueueStatistics> stats;

        public GetQueueStatisticsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.target = Structures.TaggedLabel.Empty;
            this.dir = Structures.Direction.Upstream;
            this.stats = new BoundedList<Structures.QueueStatistics>();
        }
        /// <summary>
        /// Leaves the connection null, to be supplied later through ReInitializeOltConnection.
        /// </summary>
        public GetQueueStatisticsUtil() : this(null) { }

        /// <summary>The ONU port or ONU link to read statistics on</summary>
        public Structures.TaggedLabel Target
        {
            get { return target; }
            set
            {
                if (value == this.Target) return;
                this.target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>Direction</summary>
        public Structures.Direction Dir
        {
            get { return dir; }
            set
            {
                if (value == this.Dir) return;
                this.dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        /// <summary>Number of elements in Stats</summary>
        public byte StatsCount { get { return (byte)Stats.Count; } }
        /// <summary>Statistics body (per Q)</summary>
        public BoundedList<Structures.QueueStatistics> Stats
        {
            get { return stats; }
            set
            {
                // Same guard as the response: the list must be non-null and have matching entry
                // bounds.
                if (value == this.Stats) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != stats.MinimumEntries || value.MaximumEntries != stats.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.stats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Stats"));
            }
        }

        /// <summary>Changes the OLT connection to the one provided.</summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces the connection used by later Get and TryGet calls; the stored field values
            // are kept.
            this.olt = olt;
        }

        /// <summary>
        /// Throws for any error recorded in the result. TryGet itself can still throw
        /// IDFieldMismatchException from the SendResult constructor.
        /// </summary>
        public void Get() { TryGet().ThrowErrorExceptions(); }
        public GetQueueStatisticsRequest.SendResult TryGet()
        {
            GetQueueStatisticsRequest request = new GetQueueStatisticsRequest();
            request.Target = this.Target;
            request.Dir = this.Dir;
            // Uses the send overload without a timeout argument.
            GetQueueStatisticsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                this.Target = result.Response.Target;
                this.Dir = result.Response.Dir;
                // The received list is assigned as it is, not cloned, and still passes through the
                // setter's bounds check.
                this.Stats = result.Response.Stats;
            }
            return result;
        }

        public GetQueueStatisticsUtil Clone()
        {
            // The copy shares this object's connection but gets its own Stats list.
            GetQueueStatisticsUtil clone = new GetQueueStatisticsUtil(olt);
            clone.Target = Target;
            clone.Dir = Dir;
            clone.Stats = Stats.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Compares only the message fields; the connection is not part of equality.
        /// </summary>
        public bool Equals(GetQueueStatisticsUtil other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            if (!this.Target.Equals(other.Target)) return false;
            if (!this.Dir.Equals(other.Dir)) return false;
            if (!this.Stats.EntriesEqual(other.Stats)) return false;
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)Target);
            writer.Write((byte)Dir);
            writer.Write(StatsCount);
            for (int i = 0; i < Stats.Count; i++) { Stats[i].Pack(writer); }
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Target = (Structures.TaggedLabel)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
            try { Dir = (Structures.Direction)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Dir"); }
            byte numStats = 0;
            try { numStats = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("StatsCount"); }
            try
            {
                // Clears first so unpacking replaces the entries. A failed entry leaves the ones
                // already read in place.
                Stats.Clear();
                while (Stats.Count < numStats)
                {
                    Structures.QueueStatistics unpackHelper = new Structures.QueueStatistics();
                    unpackHelper.Unpack(reader);
                    Stats.Add(unpackHelper);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Stats", e.FailurePath); }
        }
    }
}
