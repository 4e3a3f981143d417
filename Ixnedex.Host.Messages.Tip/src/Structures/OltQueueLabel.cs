/*
 * Holds a two-part OLT queue identifier, a 16-bit path endpoint and a 16-bit queue index, and
 * converts it to and from a fixed four-byte binary form. Pack and Unpack must keep the same field
 * order, and GetByteLength must match what Pack writes.
 */
#region Using directives

using System;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltQueueLabel : PackableBase, IBytePackable, IHasByteLength, ICustomType, IEquatable<OltQueueLabel>
    {
        public OltQueueLabel()
        {
            pathEndpoint = default(UInt16);
            queueIndex = default(UInt16);
        }
        public OltQueueLabel(UInt16 pathEndpoint, UInt16 queueIndex) : this()
        {
            PathEndpoint = pathEndpoint;
            QueueIndex = queueIndex;
        }
        private UInt16 pathEndpoint;
        public UInt16 PathEndpoint
        {
            get { return pathEndpoint; }
            set { pathEndpoint = value; }
        }
        private UInt16 queueIndex;
        public UInt16 QueueIndex
        {
            get { return queueIndex; }
            set { queueIndex = value; }
        }

        /// <summary>
        /// Two labels are equal only when both fields match. Casting to Object makes the null test
        /// a plain reference comparison.
        /// </summary>
        public Boolean Equals(OltQueueLabel other)
        {
            if ((Object)other == null)
                return false;

            if (this.PathEndpoint.Equals(other.PathEndpoint))

                if (this.QueueIndex.Equals(other.QueueIndex))

                    return true;

            return false;
        }

        /// <summary>
        /// BinaryWriter writes each UInt16 little-endian, so endpoint 0x0102 with index 5 becomes
        /// the bytes 02 01 05 00.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(this.PathEndpoint);
            writer.Write(this.QueueIndex);
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies both values into a new instance, so later changes to the clone leave this label
        /// unchanged.
        /// </summary>
        public OltQueueLabel Clone()
        {
            OltQueueLabel result = new OltQueueLabel();

            result.PathEndpoint = this.PathEndpoint;
            result.QueueIndex = this.QueueIndex;
            return result;
        }

        /// <summary>
        /// Always returns 4, two bytes for each UInt16 field, which matches what Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 result = 0;

            result += 2;
            result += 2;
            return result;
        }

        /// <summary>
        /// Reads the fields in the order Pack wrote them and overwrites both. If fewer than four
        /// bytes remain, ReadUInt16 throws EndOfStreamException.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.PathEndpoint = reader.ReadUInt16();
            this.QueueIndex = reader.ReadUInt16();
        }
    }
}
