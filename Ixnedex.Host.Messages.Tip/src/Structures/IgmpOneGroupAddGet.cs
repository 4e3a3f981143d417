using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Custom type structure for the IGMPONEGROUPADDGET method
    /// 
    /// This structure is sent and recieved with the IGMPADDGROUP Method
    /// </summary>
    public sealed class IgmpOneGroupAddGet : PackableBase, IBytePackable, ICustomType, IEquatable<IgmpOneGroupAddGet>
    {
        /// <summary>
        /// Each instance owns its label, state and queue list; Clone copies the label and the list
        /// rather than sharing them.
        /// </summary>
        private MulticastGroupLabel mcastLabel;
        private MulticastGroupJoinState joinState;
        private BoundedList<OltQueueLabel> queues;

        /// <summary>
        /// Creates a new IgmpOneGroupAddGet with default values
        /// </summary>
        public IgmpOneGroupAddGet()
        {
            this.mcastLabel = new MulticastGroupLabel();
            this.joinState = MulticastGroupJoinState.Stateless;
            // The queue list holds at most 2 labels; a minimum of -1 is passed as it stands to
            // BoundedList.
            this.queues = new BoundedList<OltQueueLabel>(minimumEntries: -1, maximumEntries: 2);
        }

        /// <summary>
        /// Creates a new IgmpOneGroupAddGet
        /// </summary>
        /// <param name="mcastLabel">The multicast group label of the request</param>
        /// <param name="joinState">Multicast group join state</param>
        /// <param name="queues">A collection of OltQueueLabels to be added to the list.</param>
        public IgmpOneGroupAddGet(MulticastGroupLabel mcastLabel, MulticastGroupJoinState joinState, IEnumerable<OltQueueLabel> queues)
            : this()
        {
            // The setters run after this() so a null label is rejected by McastLabel rather than
            // stored silently.
            this.McastLabel = mcastLabel;
            this.JoinState = joinState;
            // AddRange appends to the empty list from this(), so more than 2 queues are subject to
            // the list's own bound.
            this.Queues.AddRange(queues);
        }

        /// <summary>
        /// The multicast group label of the request
        /// </summary>
        public MulticastGroupLabel McastLabel
        {
            get
            {
                return this.mcastLabel;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                this.mcastLabel = value;
            }
        }

        /// <summary>
        /// Multicast group join state
        /// </summary>
        public MulticastGroupJoinState JoinState
        {
            get
            {
                return this.joinState;
            }
            set
            {
                this.joinState = value;
            }
        }

        /// <summary>
        /// Number of queues this multicast group is on
        /// </summary>
        public byte QueuesCount
        {
            get
            {
                // The count is cast to a byte because it is sent as a single byte; with at most 2
                // queues it cannot overflow.
                return (byte) this.Queues.Count;
            }
        }

        /// <summary>
        /// A list of queue labels
        /// </summary>
        public BoundedList<OltQueueLabel> Queues
        {
            get
            {
                return this.queues;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must carry the same bounds, so the queue limit of 2 cannot be
                // widened by swapping lists.
                if (value.MinimumEntries != this.queues.MinimumEntries ||
                    value.MaximumEntries != this.queues.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.queues = value;
            }
        }

        /// <summary>
        /// Determines whether this instance and another specified object have the same value.
        /// </summary>
        /// <param name="other">The IgmpOneGroupAddGet to compare to</param>
        /// <returns>Whether this instance and another specified object have the same value.</returns>
        public bool Equals(IgmpOneGroupAddGet other)
        {
            if (((object)other) == null)
                return false;

            // Queues are compared entry by entry, not by list reference, so a clone compares equal
            // to its source.
            return this.McastLabel.Equals(other.McastLabel)
                && this.JoinState.Equals(other.JoinState)
                && this.Queues.EntriesEqual(other.Queues);
        }

        /// <summary>
        /// Packs the current instance into a series of bytes.
        /// </summary>
        /// <param name="writer">The writer to which to write packed bytes.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire order is label, join state byte, queue count byte, then each queue; Unpack
            // must read in the same order.
            this.McastLabel.Pack(writer);
            // The join state goes out as one byte, so its enum values must fit in 0 to 255.
            writer.Write((byte)this.JoinState);
            writer.Write(this.QueuesCount);
            for (int i = 0; i < this.Queues.Count; i++)
                this.Queues[i].Pack(writer);
        }

        /// <summary>
        /// Creates an instance of this class that is a perfect clone of this object, but is a completely different object in memory.
        /// </summary>
        /// <returns>An exact clone</returns>
        public IgmpOneGroupAddGet Clone()
        {
            IgmpOneGroupAddGet copy = new IgmpOneGroupAddGet();

            // The label and queue list are cloned so that changing the copy never changes this
            // instance.
            copy.McastLabel = this.McastLabel.Clone();
            copy.JoinState = this.JoinState;
            copy.Queues = this.Queues.Clone();

            return copy;
        }

        /// <summary>
        /// Gets the number of bytes when packed into a series of bytes.
        /// </summary>
        /// <returns>Number of bytes when packed into a series of bytes.</returns>
        public int GetByteLength()
        {
            int count = 0;

            // The label length is asked from the label itself, then 1 byte for the join state and
            // 1 for the queue count.
            count += this.McastLabel.GetByteLength();
            count += 1;
            count += 1;
            // Queue lengths are summed one by one so labels of differing size are counted right.
            for (int i = 0; i < this.Queues.Count; i++)
                count += this.Queues[i].GetByteLength();

            return count;
        }

        /// <summary>
        /// Unpacks a series of bytes into a this instance.
        /// </summary>
        /// <param name="reader">The position from which to read bytes.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.McastLabel.Unpack(reader);
            this.JoinState = (MulticastGroupJoinState)reader.ReadByte();
            // The count comes from the wire; a count above 2 meets the list's upper bound when the
            // extra queues are added.
            byte queuesCount = reader.ReadByte();
            // The old queues are cleared first so unpacking into a reused instance does not append
            // to stale entries.
            this.Queues.Clear();
            // A count of 0 reads no queue bytes and leaves the list empty.
            while (this.Queues.Count < queuesCount)
            {
                OltQueueLabel value = new OltQueueLabel();
                value.Unpack(reader);
                this.Queues.Add(value);
            }
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
