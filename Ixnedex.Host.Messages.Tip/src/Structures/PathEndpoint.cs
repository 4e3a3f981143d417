/*
 * Describes a path endpoint as a 16-bit port number plus a list of 16-bit queue sizes, packed as
 * port, then count, then each size. Because the list is prefixed by its length, Unpack reads
 * exactly that many entries and leaves the stream positioned just after them, so other data may
 * follow. The structure can also report its packed size, clone itself and compare by value.
 */
using System;

using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class PathEndpoint : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<PathEndpoint>
    {
        private UInt16 portNum;
        private BoundedList<UInt16> queueSizes;

        public PathEndpoint()
        {
            this.portNum = 0;
            // The list is created with bounds -1 and 1000. The QueueSizes setter keeps these
            // bounds by refusing any list with different ones.
            this.queueSizes = new BoundedList<UInt16>(-1, 1000);
        }
        public PathEndpoint(UInt16 portNum, IEnumerable<UInt16> queueSizes)
            : this()
        {
            this.PortNum = portNum;
            this.QueueSizes.AddRange(queueSizes);
        }

        #region Public Properties
        public UInt16 PortNum { get { return this.portNum; } set { this.portNum = value; } }
        /// <summary>
        /// Computed from the list on every read and cast to UInt16. It has no setter and no field
        /// of its own.
        /// </summary>
        public UInt16 QueueSizesCount { get { return (UInt16)this.QueueSizes.Count; } }
        public BoundedList<UInt16> QueueSizes
        {
            get { return this.queueSizes; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.queueSizes.MinimumEntries || value.MaximumEntries != this.queueSizes.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.queueSizes = value;
            }
        }
        #region Explicit Interface Implementation
        #endregion
        #endregion

        #region IEquatable<PathEndpoint> Members
        public bool Equals(PathEndpoint other)
        {
            if (other == null)
                return false;
            return this.PortNum.Equals(other.PortNum) && this.QueueSizes.EntriesEqual(other.QueueSizes);
        }
        #endregion
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.PortNum);
            // Unpack reads this count back to know how many sizes follow.
            writer.Write(this.QueueSizesCount);
            for (int index0 = 0; index0 < this.QueueSizes.Count; index0++)
                writer.Write(this.QueueSizes[index0]);
        }
        #endregion
        #region ICloneable Members
        public PathEndpoint Clone()
        {
            PathEndpoint cloneObject = new PathEndpoint();
            cloneObject.PortNum = this.PortNum;
            // Assigned through the QueueSizes setter, so the cloned list must keep the same bounds
            // or ArgumentException is thrown.
            cloneObject.QueueSizes = this.QueueSizes.Clone();
            return cloneObject;
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Adds 2 bytes for the port, 2 for the count and 2 per size. For example, three queue
        /// sizes give 2 + 2 + 6 = 10 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 2;
            result += 2;
            result += 2 * this.QueueSizes.Count;
            return result;
        }
        #endregion
        #region IUnpackable Members
        public override void Unpack(BinaryReader reader)
        {
            this.PortNum = reader.ReadUInt16();
            UInt16 tempField_QueueSizesCount = reader.ReadUInt16();
            this.QueueSizes.Clear();
            // Stops once the list holds the count read from the stream, so a count of zero reads
            // nothing. If the stream has fewer bytes than announced, ReadUInt16 throws
            // EndOfStreamException.
            while (this.QueueSizes.Count < tempField_QueueSizesCount)
            {
                UInt16 tempField_QueueSizes = reader.ReadUInt16();
                this.QueueSizes.Add(tempField_QueueSizes);
            }
        }
        #endregion
        #region ICloneable Members
        object ICloneable.Clone() { return this.Clone(); }
        #endregion
    }
}
