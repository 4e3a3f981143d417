/*
 * Defines the request and response of message 145, which asks for the statistics of one target and
 * direction and returns a counted list of per-queue entries. The request packs to two bytes,
 * Target then Dir. The response repeats those two ID bytes, adds a one-byte entry count, then each
 * entry's own packing. Sending goes through OltCommunication.Send with a fresh response object,
 * and SendResult then checks that the response echoes the request's Target and Dir. Property
 * setters raise PropertyChanged only when a value actually changes, so Unpack and Clone notify
 * only for fields that differ from the current ones.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetQueueStatisticsRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetQueueStatisticsRequest>
    {
        /// <summary>The ONU port or ONU link to read statistics on</summary>
        private TaggedLabel target;
        /// <summary>Direction</summary>
        private Structures.Direction dir;

        /// <summary>
        /// Defaults are an empty target and the upstream direction.
        /// </summary>
        public GetQueueStatisticsRequest()
        {
            this.target = TaggedLabel.Empty;
            this.dir = Structures.Direction.Upstream;
        }
        /// <summary>
        /// Chains to the default constructor first, so the setters below raise PropertyChanged only
        /// for arguments that differ from those defaults.
        /// </summary>
        public GetQueueStatisticsRequest(TaggedLabel target, Structures.Direction dir)
            : this()
        {
            this.Target = target;
            this.Dir = dir;
        }

        /// <summary>The ONU port or ONU link to read statistics on</summary>
        public TaggedLabel Target
        {
            get { return target; }
            set
            {
                // Returning early on an equal value avoids raising change events for assignments
                // that change nothing.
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

        /// <summary>
        /// The ID is visible only through IMessagePart. It is the same 145 that the response and
        /// the descriptor use.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 145; }
        }

        /// <summary>
        /// Sends without a timeout argument, passing a new response for the connection to fill.
        /// Errors stay in the result rather than being thrown, except an ID mismatch, which the
        /// SendResult constructor throws.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetQueueStatisticsResponse()));
        }
        /// <summary>
        /// Works like TrySend, but turns any error recorded in the result into an exception before
        /// returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// The timeout overloads differ only in how the wait is given: as a TimeSpan here, or in
        /// milliseconds below.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetQueueStatisticsResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetQueueStatisticsResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Wraps the generic send outcome with typed Request and Response properties and validates
        /// the reply when it is constructed.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange has a response to compare; on failure the result is
                // kept without the check. Example: a request for Dir Upstream answered with a
                // different Dir throws IDFieldMismatchException naming both values.
                if (IsSuccess)
                {
                    if (!Request.Target.Equals(Response.Target))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    if (!Request.Dir.Equals(Response.Dir))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
                }
            }

            /// <summary>
            /// These casts hold because every TrySend overload pairs this request type with a new
            /// GetQueueStatisticsResponse.
            /// </summary>
            public new GetQueueStatisticsRequest Request { get { return (GetQueueStatisticsRequest)base.Request; } }
            public new GetQueueStatisticsResponse Response { get { return (GetQueueStatisticsResponse)base.Response; } }
        }

        /// <summary>
        /// Compares field by field; a null argument is never equal.
        /// </summary>
        public bool Equals(GetQueueStatisticsRequest other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            if (!this.Target.Equals(other.Target)) return false;
            if (!this.Dir.Equals(other.Dir)) return false;
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Target and Dir each go out as one byte through their byte conversions, and Unpack
            // reads them back in the same order.
            writer.Write((byte)Target);
            writer.Write((byte)Dir);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field has its own try block, so a short or bad stream reports which field
            // failed through MessageUnpackException.
            try { Target = (TaggedLabel)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
            try { Dir = (Structures.Direction)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Dir"); }
        }

        /// <summary>
        /// Two one-byte fields give a fixed length of 2.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 1;
            length += 1;
            return length;
        }

        /// <summary>
        /// Builds a new instance from defaults and copies both fields through the properties.
        /// </summary>
        public GetQueueStatisticsRequest Clone()
        {
            GetQueueStatisticsRequest clone = new GetQueueStatisticsRequest();
            clone.Target = Target;
            clone.Dir = Dir;
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }
    }

    public class GetQueueStatisticsResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetQueueStatisticsResponse>
    {
        /// <summary>The ONU port or ONU link to read statistics on</summary>
        private TaggedLabel target;
        /// <summary>Direction</summary>
        private Structures.Direction dir;
        /// <summary>Statistics body (per Q)</summary>
        private BoundedList<QueueStatistics> stats;

        /// <summary>
        /// Starts with an empty Stats list, so StatsCount is 0 and the Stats setter's bounds check
        /// has a list to compare against.
        /// </summary>
        public GetQueueStatisticsResponse()
        {
            this.target = TaggedLabel.Empty;
            this.dir = Structures.Direction.Upstream;
            this.stats = new BoundedList<QueueStatistics>();
        }

        /// <summary>The ONU port or ONU link to read statistics on</summary>
        public TaggedLabel Target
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
        public BoundedList<QueueStatistics> Stats
        {
            get { return stats; }
            set
            {
                // A replacement list must not be null and must have the same MinimumEntries and
                // MaximumEntries as the current one, so the bounds set in the constructor stay in
                // force.
                if (value == this.Stats) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != stats.MinimumEntries || value.MaximumEntries != stats.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.stats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Stats"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 145; }
        }

        /// <summary>
        /// Stats is compared entry by entry with EntriesEqual rather than by list identity.
        /// </summary>
        public bool Equals(GetQueueStatisticsResponse other)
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
            // The count byte comes from StatsCount, a byte cast of Stats.Count, and is written
            // ahead of the entries it describes.
            writer.Write(StatsCount);
            for (int i = 0; i < Stats.Count; i++) { Stats[i].Pack(writer); }
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Target = (TaggedLabel)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
            try { Dir = (Structures.Direction)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Dir"); }
            // The count read here decides how many entries follow; a count of 0 leaves Stats
            // empty.
            byte numStats = 0;
            try { numStats = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("StatsCount"); }
            // Only MessageUnpackException is rewrapped, with "Stats" prefixed to the inner failure
            // path; any other exception from the list or an entry passes through unchanged.
            try
            {
                // Clearing first makes Unpack replace any earlier entries rather than append to
                // them. If an entry fails partway, Stats keeps the entries read before it.
                Stats.Clear();
                while (Stats.Count < numStats)
                {
                    QueueStatistics unpackHelper = new QueueStatistics();
                    unpackHelper.Unpack(reader);
                    Stats.Add(unpackHelper);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Stats", e.FailurePath); }
        }

        /// <summary>
        /// Three fixed header bytes plus 48 per entry; with 3 entries that is 3 + 3 * 48 = 147.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 1;
            length += 1;
            length += 1;
            length += Stats.Count * 48;
            return length;
        }

        public GetQueueStatisticsResponse Clone()
        {
            GetQueueStatisticsResponse clone = new GetQueueStatisticsResponse();
            clone.Target = Target;
            clone.Dir = Dir;
            // Stats is cloned so the copy's list can be edited without affecting this one.
            clone.Stats = Stats.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }
    }
}
