/*
 * Holds and serializes the reply to message 312: a target label plus a list of StatisticValue
 * entries. Pack writes the target and then each value, with no count or length prefix. Unpack
 * reverses this by reading values until the stream ends, so the stream must hold this message and
 * nothing after it. GetByteLength sums exactly the parts that Pack writes.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get Statistics Response Message.
    /// </summary>
    public sealed class GetStatisticsResponse : PackableBase, IMessageResponse, IEquatable<GetStatisticsResponse>
    {
        private TaggedLabelBase target;
        private BoundedList<StatisticValue> resultStats;

        /// <summary>
        /// Constructs an empty GetStatisticsResponse.
        /// </summary>
        public GetStatisticsResponse()
        {
            // These defaults keep both fields non-null from construction on, so Pack, Equals and
            // GetByteLength can dereference them without checks.
            target = new TaggedLabelUnknown();
            resultStats = new BoundedList<StatisticValue>();
        }

        /// <summary>
        /// The device to gather statistics from
        /// </summary>
        /// <exception cref="System.ArgumentNullException"> When null is passed </exception>
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        /// <summary>
        /// The statistics to gather
        /// </summary>
        /// <exception cref="System.ArgumentNullException"> When null is passed </exception>
        public BoundedList<StatisticValue> ResultStats
        {
            get
            {
                return resultStats;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The list's bounds are fixed at construction, so a replacement with other
                // MinimumEntries or MaximumEntries throws. Clone's assignment of a cloned list
                // goes through this same check.
                if (value.MinimumEntries != resultStats.MinimumEntries || value.MaximumEntries != resultStats.MaximumEntries)
                {
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                }
                resultStats = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 312; } }

        /// <inheritdoc/>
        public Boolean Equals( GetStatisticsResponse other )
        {
            if (other == null)
            {
                return false;
            }

            // Equality needs both the target and the list entries to match. A null other returns
            // false instead of throwing.
            return Target.Equals( other.Target ) && ResultStats.EntriesEqual( other.ResultStats );
        }

        /// <inheritdoc/>
        public override void Pack( BinaryWriter writer )
        {
            Target.Pack( writer );

            foreach (var packable in ResultStats)
            {
                packable.Pack( writer );
            }
        }

        /// <inheritdoc/>
        public override void Unpack( BinaryReader reader )
        {
            Target = TaggedLabelBase.StaticUnpack( reader );

            // Clearing first lets a reused instance be unpacked again without keeping entries from
            // an earlier read.
            ResultStats.Clear();
            // Each pass of the loop reads one StatisticValue. An empty remainder leaves the list
            // empty, and any bytes left after the target are read as further values.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                StatisticValue unpacked = new StatisticValue();
                unpacked.Unpack( reader );
                ResultStats.Add( unpacked );
            }
        }

        /// <inheritdoc/>
        public Int32 GetByteLength()
        {
            Int32 size = 0;
            size += Target.GetByteLength();
            foreach (var packable in ResultStats)
            {
                size += packable.GetByteLength();
            }
            return size;
        }

        /// <inheritdoc/>
        public GetStatisticsResponse Clone()
        {
            GetStatisticsResponse toReturn = new GetStatisticsResponse();
            // Target and the list are copied through their own Clone methods rather than assigned
            // by reference.
            toReturn.Target = (TaggedLabelBase)Target.Clone();
            toReturn.ResultStats = ResultStats.Clone();

            return toReturn;
        }

        // Required explicit implementation from ICloneable
        Object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
