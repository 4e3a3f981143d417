/*
 * Represents one endpoint of a path: an OLT port number and a bounded list of FIFO queue sizes,
 * with change notifications from the property setters. The wire format is the port number, then a
 * 16-bit count of queue sizes, then that many 16-bit sizes. Pack, Unpack and GetByteLength all
 * follow this layout. Unpack reads the count first and fills the existing list in place. Any read
 * failure is wrapped in a MessageUnpackException that names the field being read.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class PathEndpoint : PackableNotifyBase, ICustomType, IEquatable<PathEndpoint>
    {
        private ushort portNum;
        private BoundedList<ushort> queueSizes;

        public PathEndpoint()
        {
            portNum = 0;
            // The list is created with bounds -1 and 1000, and the QueueSizes setter rejects any
            // list whose bounds differ, so these bounds stay fixed for the object's life.
            queueSizes = new BoundedList<ushort>(-1, 1000);
        }

        public PathEndpoint(ushort portNum, System.Collections.Generic.IEnumerable<ushort> queueSizes) : this()
        {
            this.PortNum = portNum;
            this.QueueSizes.AddRange(queueSizes);
        }

        public PathEndpoint(ushort portNum, params ushort[] queueSizes) : this()
        {
            this.PortNum = portNum;
            this.QueueSizes.AddRange(queueSizes);
        }



        public ushort PortNum
        {
            get { return portNum; }
            set
            {
                // Assigning the current value does nothing, so PropertyChanged fires only on a
                // real change.
                if (value == PortNum)
                    return;
                portNum = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortNum"));
            }
        }

        /// <summary>
        /// The count is derived from the list rather than stored, and this ushort value is what
        /// Pack writes as the 2-byte count.
        /// </summary>
        public ushort QueueSizesCount
        {
            get { return (ushort)(QueueSizes.Count); }
        }

        public BoundedList<ushort> QueueSizes
        {
            get { return queueSizes; }
            set
            {
                // A list equal to the current one by == is ignored, and null is rejected outright,
                // so queueSizes is never null.
                if (value == QueueSizes)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // The new list's bounds must equal the current list's, for example -1 and 1000 for
                // a list built by the default constructor.
                if (value.MinimumEntries != queueSizes.MinimumEntries ||
                    value.MaximumEntries != queueSizes.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                queueSizes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueSizes"));
            }
        }

        public bool Equals(PathEndpoint other)
        {
            if (other == null)
                return false;

            return (PortNum.Equals(other.PortNum)) &&
                   (QueueSizes.EntriesEqual(other.QueueSizes));
        }

        /// <summary>
        /// Writes 2 bytes of port, 2 bytes of count, then 2 bytes per queue size, in list order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(PortNum);
            writer.Write(QueueSizesCount);
            for (int i = 0; i < QueueSizes.Count; i++)
                writer.Write(QueueSizes[i]);
        }


        /// <summary>
        /// Provides a deep copy of the current instance.
        /// </summary>
        /// <returns>The copy of this instance.</returns>
        public PathEndpoint Clone()
        {
            var result = new PathEndpoint();

            result.PortNum = PortNum;
            // The clone is assigned through the setter, so the cloned list must keep the same
            // bounds as the default list created for result.
            result.QueueSizes = QueueSizes.Clone();

            return result;
        }

        /// <summary>
        /// This matches Pack: 4 bytes plus 2 per queue size, so three sizes give 4 + 6 = 10 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;

            result += 2; // For PortNum
            result += 2; // For QueueSizesCount
            result += 2 * QueueSizes.Count; // For QueueSizes

            return result;
        }

        /// <summary>
        /// Each stage has its own try block so the exception names PortNum, QueueSizesCount or
        /// QueueSizes. A failure after the first read leaves PortNum already updated on this
        /// object.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                PortNum = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortNum");
            }

            ushort queueSizesCount = 0;
            try
            {
                queueSizesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueSizesCount");
            }
            try
            {
                // The list is cleared before refilling, so unpacking into a used object replaces
                // its sizes, and a count of 0 leaves the list empty.
                QueueSizes.Clear();
                while (QueueSizes.Count < queueSizesCount)
                {
                    var qs = reader.ReadUInt16();
                    QueueSizes.Add(qs);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueSizes");
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
