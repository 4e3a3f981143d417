/*
 * Holds an ONU queue configuration: lists of upstream queue sizes per link and downstream queue
 * sizes per port, capacity limits, buffer accounting, and a binary appendix record. Queue sizes
 * are stored as bytes counted in increments, so sums are multiplied by UpIncrement or
 * DownIncrement to get bytes and then rounded up to BlockSize blocks. Upstream and downstream draw
 * on one pool of TotalBlocks, so the room left in each direction depends on the blocks used by the
 * other. Every limit except TotalBlocks is nonzero only for ProductIDs.Is matching
 * OnuProductIDs.X800_905APC1P4C2. GetRealSize, GetNumBytes, GetBytes and SetBytes must all agree
 * on one byte layout.
 */
using System;
using System.Collections.Generic;

using SharedControls.Panels;
using Utilities;
using Ixnedex.Utils.Internal;

namespace PersonalityEditor
{
    public class OnuQueueConfig : IOnuQueueInfo, IAppendixItem
    {
        public const ushort QueueConfigId = 1;

        public OnuQueueConfig()
            : this(0, 0)
        { }

        /// <summary>
        /// Links and Ports are created before NumPorts is assigned, because the NumPorts setter
        /// resizes Ports.
        /// </summary>
        public OnuQueueConfig(ushort productId, uint numPorts)
        {
            Links = new QueueSetList();
            Ports = new QueueSetList();
            ProductId = productId;
            NumPorts = numPorts;
        }

        #region IOnuQueueInfo Members

        public IQueueSetList Links { get; set; }

        public IQueueSetList Ports { get; set; }

        public ushort ProductId { get; set; }

        private uint numPorts;
        /// <summary>
        /// The setter removes sets from the end of Ports until at most value remain, then appends
        /// empty sets until there are value of them, so afterwards Ports.Count equals value. For
        /// example, going from 4 ports to 2 removes index 3 and then index 2, and their sizes are
        /// lost.
        /// </summary>
        public uint NumPorts
        {
            get { return numPorts; }
            set
            {
                for (int i = Ports.Count - 1; i >= value; --i)
                {
                    Ports.RemoveAt(i);
                }

                for (int i = Ports.Count; i < value; ++i)
                {
                    Ports.Add(new QueueSet(new List<byte>()));
                }

                numPorts = value;
            }
        }

        /// <summary>
        /// Adds one possible link for every two free up queues to the current link count, capped at
        /// 8. For example, 2 links holding 10 queues give MaxUpQueues 16, 6 available, 6 &gt;&gt; 1
        /// = 3, and 2 + 3 = 5.
        /// </summary>
        public uint MaxLinks
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    return (uint)Math.Min(8, Links.Count +
                        (GetUpQueuesAvailable() >> 1));
                }
                return 0;
            }
        }

        public uint MaxUpQueues
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    //Max up queues is 18 for 905.
                    return (uint)(18 - Links.Count);
                }
                return 0;
            }
        }

        /// <summary>
        /// There is no separate per-link limit; the whole upstream maximum is returned.
        /// </summary>
        public uint MaxUpQueuesPerLink
        {
            get
            {
                return MaxUpQueues;
            }
        }

        public uint MaxDownQueues
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    return 16;
                }
                return 0;
            }
        }

        /// <summary>
        /// There is no separate per-port limit; the whole downstream maximum is returned.
        /// </summary>
        public uint MaxDownQueuesPerPort
        {
            get
            {
                return MaxDownQueues;
            }
        }

        public uint MaxUpQueueSize
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    return 238;
                }
                return 0;
            }
        }

        public uint MaxDownQueueSize
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    return 248;
                }
                return 0;
            }
        }

        public uint UpIncrement
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    return 4;
                }
                return 0;
            }
        }

        public uint DownIncrement
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    return 4;
                }
                return 0;
            }
        }

        /// <summary>
        /// Converts all remaining downstream bytes into increments and truncates to a byte. For
        /// example, 200 remaining bytes / 4 = 50.
        /// </summary>
        public byte FloodingQueueSize
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    return (byte)(GetMaxRemainingDownstreamBuffer() / DownIncrement);
                }
                return 0;
            }
        }

        /// <summary>
        /// Sums every size in every link and converts increments to bytes. For example, sizes 10
        /// and 20 give 30 * 4 = 120 bytes.
        /// </summary>
        public uint GetUpstreamBufferUsed()
        {
            uint total = 0;
            foreach (QueueSet set in Links)
            {
                foreach (byte size in set.Sizes)
                {
                    total += size;
                }
            }
            return total * UpIncrement;
        }

        public uint GetDownstreamBufferUsed()
        {
            uint total = 0;
            for (ushort i = 0; i < Ports.Count; ++i)
            {
                total += GetDownstreamBufferUsed((int)i);
            }

            return total;
        }

        /// <summary>
        /// A port index outside 0..Count-1, such as -1, returns the total over all ports instead.
        /// </summary>
        public uint GetDownstreamBufferUsed(int port)
        {
            if (port < 0 || port >= Ports.Count)
            {
                return GetDownstreamBufferUsed();
            }

            uint total = 0;

            foreach (byte size in Ports[port].Sizes)
            {
                total += size;
            }

            return total * DownIncrement;
        }

        /// <summary>
        /// Takes the blocks not used downstream, caps them at MaxBlocksPerPort, and converts them
        /// to bytes. It then subtracts the upstream bytes used and the upstream reserve. For
        /// example, with 2 downstream blocks: min(5 - 2, 4) = 3 blocks, 3 * 256 = 768, and 768 -
        /// 120 - 72 = 576.
        /// </summary>
        public int GetMaxRemainingUpstreamBuffer()
        {
            if (!ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
            {
                return 0;
            }

            uint used = GetUpstreamBufferUsed();

            uint dsUsed = GetDownstreamBlocksUsed();
            uint left = Math.Min(TotalBlocks - dsUsed, MaxBlocksPerPort);
            uint total = left * BlockSize;
            return (int)(total - used - UpstreamReserved);
        }

        /// <summary>
        /// Unlike the upstream case, the blocks left after upstream use are not capped at
        /// MaxBlocksPerPort. For example, 1 upstream block leaves 4 * 256 = 1024, minus the
        /// downstream bytes used and 32.
        /// </summary>
        public int GetMaxRemainingDownstreamBuffer()
        {
            if (!ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
            {
                return 0;
            }

            uint used = GetDownstreamBufferUsed();

            uint usUsed = GetUpstreamBlocksUsed();
            uint left = (TotalBlocks - usUsed);
            uint total = left * BlockSize;
            return (int)(total - used - DownstreamReserved);
        }

        /// <summary>
        /// Gets the maximum remaining downstream buffer for this port.
        /// </summary>
        /// <param name="port">The port.</param>
        public int GetMaxRemainingDownstreamBuffer(int port)
        {
            if (!ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
            {
                return 0;
            }

            if (port < 0 || port >= Ports.Count)
            {
                return GetMaxRemainingDownstreamBuffer();
            }

            uint used = GetDownstreamBufferUsed(port);

            // Only the blocks of the other ports are subtracted, so this port may grow into
            // everything they and upstream leave, up to MaxBlocksPerPort.
            uint dsUsed = 0;
            for (int i = 0; i < Ports.Count; ++i)
            {
                if (i != port)
                {
                    dsUsed += GetDownstreamBlocksUsed(i);
                }
            }

            uint usUsed = GetUpstreamBlocksUsed();
            uint left = Math.Min(TotalBlocks - usUsed - dsUsed,
                MaxBlocksPerPort);
            uint total = left * BlockSize;
            // The downstream reserve is charged only to port 0, which is also the port that
            // GetDownstreamBlocksUsed always counts as holding at least one block.
            return (int)(total - used) - (port == 0? (int)DownstreamReserved: 0);
        }

        public uint GetUpQueuesUsed()
        {
            uint total = 0;

            foreach (QueueSet set in Links)
            {
                total += (uint)set.Sizes.Count;
            }

            return total;
        }

        public uint GetDownQueuesUsed()
        {
            uint total = 0;

            foreach (QueueSet set in Ports)
            {
                total += (uint)set.Sizes.Count;
            }

            return total;
        }

        /// <summary>
        /// Each link's queues are counted against the one MaxUpQueues pool.
        /// </summary>
        public int GetUpQueuesAvailable()
        {
            if (!ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
            {
                return 0;
            }

            return (int)(MaxUpQueues - GetUpQueuesUsed());
        }

        public int GetDownQueuesAvailable()
        {
            if (!ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
            {
                return 0;
            }

            return (int)(MaxDownQueues - GetDownQueuesUsed());
        }

        public uint GetUpQueuesUsed(int link)
        {
            if (link < 0 || link >= Links.Count)
            {
                return GetUpQueuesUsed();
            }

            return (uint)Links[link].Sizes.Count;
        }

        public uint GetDownQueuesUsed(int port)
        {
            if (port < 0 || port >= Ports.Count)
            {
                return GetDownQueuesUsed();
            }

            return (uint)Ports[port].Sizes.Count;
        }

        /// <summary>
        /// The link argument is ignored; availability is pooled across all links.
        /// </summary>
        public int GetUpQueuesAvailable(int link)
        {
            return GetUpQueuesAvailable();
        }

        /// <summary>
        /// The port argument is ignored; availability is pooled across all ports.
        /// </summary>
        public int GetDownQueuesAvailable(int port)
        {
            return GetDownQueuesAvailable();
        }

        /// <summary>
        /// For the supported product: 4 * 256 - 72 = 952 bytes.
        /// </summary>
        public uint MaxUpBufferSize
        {
            get
            {
                return MaxBlocksPerPort * BlockSize - UpstreamReserved;
            }
        }

        /// <summary>
        /// For the supported product: 4 * 256 - 32 = 992 bytes.
        /// </summary>
        public uint MaxDownBufferSize
        {
            get
            {
                return MaxBlocksPerPort * BlockSize - DownstreamReserved;
            }
        }

        public uint BlockSize
        {
            get
            {
                if (ProductIDs.Is(ProductId,
                    OnuProductIDs.X800_905APC1P4C2))
                {
                    return 256;
                }
                return 0;
            }
        }

        /// <summary>
        /// OnuProductIDs.X800_909A1P4C2 has a block count here, but every other limit returns 0 for
        /// it.
        /// </summary>
        public uint TotalBlocks
        {
            get
            {
                if (ProductIDs.Is(ProductId, OnuProductIDs.X800_905APC1P4C2))
                {
                    return 5;
                }
                else if(ProductIDs.Is(ProductId,
                    OnuProductIDs.X800_909A1P4C2))
                {
                    return 6;
                }
                return 0;
            }
        }

        public uint MaxBlocksPerPort
        {
            get
            {
                if (ProductIDs.Is(ProductId,
                    OnuProductIDs.X800_905APC1P4C2))
                {
                    return 4;
                }
                return 0;
            }
        }

        public uint UpstreamReserved
        {
            get
            {
                if (ProductIDs.Is(ProductId,
                    OnuProductIDs.X800_905APC1P4C2))
                {
                    return 72;
                }
                return 0;
            }
        }

        public uint DownstreamReserved
        {
            get
            {
                if (ProductIDs.Is(ProductId,
                    OnuProductIDs.X800_905APC1P4C2))
                {
                    return 32;
                }
                return 0;
            }
        }

        /// <summary>
        /// Rounds the upstream bytes up to whole blocks and never returns less than 1, even with no
        /// queues. For example, 300 bytes / 256 rounds up to 2 blocks.
        /// </summary>
        public uint GetUpstreamBlocksUsed()
        {
            return (uint)Math.Max(
                Math.Ceiling((decimal)GetUpstreamBufferUsed() /
                    BlockSize), 1);
        }

        public uint GetDownstreamBlocksUsed()
        {
            uint total = 0;
            for (ushort i = 0; i < Ports.Count; ++i)
            {
                total += GetDownstreamBlocksUsed((int)i);
            }

            return total;
        }

        /// <summary>
        /// Rounds one port's bytes up to whole blocks. For example, sizes 50 and 20 give 70 * 4 =
        /// 280 bytes, which is 2 blocks. Port 0 is counted as using one block even when it is
        /// empty.
        /// </summary>
        public uint GetDownstreamBlocksUsed(int port)
        {
            if (port < 0 || port >= Ports.Count)
            {
                return GetDownstreamBlocksUsed();
            }

            uint total = 0;

            foreach (byte size in Ports[port].Sizes)
            {
                total += size;
            }


            total = (uint)Math.Ceiling((total * DownIncrement) /
                (decimal)BlockSize);

            if (port == 0 && total == 0)
            {
                total++;
            }

            return total;
        }

        #endregion

        #region IAppendixItem Members

        /// <summary>
        /// Pads the real size to an even byte count. For example, 15 becomes 16.
        /// </summary>
        public uint GetNumBytes()
        {
            uint b = GetRealSize();

            if (b % 2 != 0)
            {
                b++;
            }

            return b;
        }

        /// <summary>
        /// Nothing is written unless some set holds a size. Otherwise it writes a length word, the
        /// words 1 and 0, the link count, then for each link its size count and sizes, then the
        /// same for ports. The record ends with the byte 1 and the flooding size. Counts are
        /// truncated to byte.
        /// </summary>
        public void GetBytes(BitWriter writer)
        {
            if (ContainsData())
            {
                // The length written is the padded size, which SetBytes later compares with
                // header.Length.
                writer.Write((ushort)GetNumBytes());
                writer.Write((ushort)1);
                writer.Write((ushort)0);

                writer.Write((byte)Links.Count);

                foreach (QueueSet link in Links)
                {
                    writer.Write((byte)link.Sizes.Count);
                    foreach (byte size in link.Sizes)
                    {
                        writer.Write(size);
                    }
                }

                writer.Write((byte)Ports.Count);

                foreach (QueueSet port in Ports)
                {
                    writer.Write((byte)port.Sizes.Count);
                    foreach (byte size in port.Sizes)
                    {
                        writer.Write(size);
                    }
                }

                writer.Write((byte)1);
                writer.Write(FloodingQueueSize);

                // Adds the pad byte so the written length matches GetNumBytes.
                if (GetRealSize() % 2 != 0)
                {
                    writer.Write((byte)0);
                }
            }
        }

        /// <summary>
        /// The three leading ushorts are counted but not read, so the reader must already be past
        /// them. Read sets are inserted at indexes 0..n-1, ahead of any sets already in Links or
        /// Ports.
        /// </summary>
        public ushort SetBytes(BitReader reader, AppendixHeader header)
        {
            ushort size = sizeof(ushort);
            size += sizeof(ushort);
            size += sizeof(ushort);

            byte numlink = reader.ReadByte();
            ++size;

            for (int i = 0; i < numlink; ++i)
            {
                Links.Insert(i, new QueueSet(new List<byte>()));
                byte numsize = reader.ReadByte();
                ++size;
                for (int j = 0; j < numsize; ++j)
                {
                    byte tempsize = reader.ReadByte();
                    Links[i].Sizes.Insert(j, tempsize);
                    ++size;
                }
            }

            byte numports = reader.ReadByte();
            ++size;

            for (int i = 0; i < numports; ++i)
            {
                Ports.Insert(i, new QueueSet(new List<byte>()));
                byte numsize = reader.ReadByte();
                ++size;
                for (int j = 0; j < numsize; ++j)
                {
                    byte tempsize = reader.ReadByte();
                    Ports[i].Sizes.Insert(j, tempsize);
                    ++size;
                }
            }

            // Reads and discards the trailing marker byte and the flooding size; FloodingQueueSize
            // is always recomputed from the buffer state.
            reader.ReadByte();
            ++size;
            reader.ReadByte();
            ++size;

            // Skips the pad byte so that size stays even, as GetNumBytes made it when writing.
            if (size % 2 != 0)
            {
                reader.ReadByte();
                ++size;
            }

            // Throws when the byte count consumed differs from the header's length, for example
            // after a truncated or foreign record.
            if (size != header.Length)
            {
                throw new FormatException(
                    "ONU Queue Config doesn't match header length");
            }

            return size;
        }

        #endregion

        public void Clear()
        {
            Links.Clear();
            Ports.Clear();
        }

        /// <summary>
        /// Sets that exist but hold no sizes count as no data, so GetBytes writes nothing and
        /// GetRealSize returns 0.
        /// </summary>
        public bool ContainsData()
        {
            foreach (QueueSet set in Links)
            {
                if (set.Sizes.Count > 0)
                {
                    return true;
                }
            }

            foreach (QueueSet set in Ports)
            {
                if (set.Sizes.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts 6 header bytes, 1 link-count byte, 1 + size count for each link, 1 port-count
        /// byte, 1 + size count for each port, and 2 trailing bytes. For example, one link with 2
        /// sizes and one port with 1 size give 6 + 1 + 3 + 1 + 2 + 2 = 15.
        /// </summary>
        public uint GetRealSize()
        {
            uint size = 0;

            if (ContainsData())
            {
                size += sizeof(ushort);
                size += sizeof(ushort);
                size += sizeof(ushort);

                ++size;

                foreach (QueueSet set in Links)
                {
                    size += (uint)set.Sizes.Count + 1;
                }

                ++size;

                foreach (QueueSet set in Ports)
                {
                    size += (uint)set.Sizes.Count + 1;
                }

                size += sizeof(ushort);
            }

            return size;
        }
    }

    /// <summary>
    /// Exposes a List&lt;QueueSet&gt; through IQueueSetList. IndexOf, Contains and Remove cast with
    /// as, so an IQueueSet that is not a QueueSet is looked up as null.
    /// </summary>
    public class QueueSetList : List<QueueSet>, IQueueSetList
    {
        #region IQueueSetList Members

        public IQueueSet CreateQueueSet(IList<byte> list)
        {
            return new QueueSet(list);
        }

        #endregion

        #region IList<IQueueSet> Members

        new public IQueueSet this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // Stores a new QueueSet built from value, not value itself.
                base[index] = new QueueSet(value);
            }
        }

        public int IndexOf(IQueueSet item)
        {
            return base.IndexOf(item as QueueSet);
        }

        public void Insert(int index, IQueueSet item)
        {
            this.Convert<QueueSet, IQueueSet>().Insert(index, item);
        }

        #endregion

        #region ICollection<IQueueSet> Members

        public void Add(IQueueSet item)
        {
            this.Convert<QueueSet, IQueueSet>().Add(item);
        }


        public bool Contains(IQueueSet item)
        {
            return base.Contains(item as QueueSet);
        }

        public void CopyTo(IQueueSet[] array, int arrayIndex)
        {
            this.Convert<QueueSet, IQueueSet>().CopyTo(array, arrayIndex);
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(IQueueSet item)
        {
            return base.Remove(item as QueueSet);
        }


        #endregion

        #region IEnumerable<IQueueSet> Members

        new public IEnumerator<IQueueSet> GetEnumerator()
        {
            return this.Convert<QueueSet, IQueueSet>().GetEnumerator();
        }

        #endregion
    }
}
