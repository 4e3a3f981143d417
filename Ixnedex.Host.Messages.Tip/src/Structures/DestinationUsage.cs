/*
 * Pairs a 16-bit destination ID with a 16-bit usage count and moves them to and from a binary
 * stream as four bytes, ID first. Pack, Unpack and GetByteLength share that order and must change
 * together. The descriptor beside it lists both fields under Categories.Domain. It reads or writes
 * them on an object parent through the two properties.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A destination ID plus the current usage count
    /// </summary>
    [Serializable]
    public sealed class DestinationUsage
        : PackableBase,
            ICustomType,
            IHasByteLength,
            ICloneable,
            IEquatable<DestinationUsage>
    {
        #region Fields

        /// <summary>
        /// Both fields are UInt16 and start at 0. Any value from 0 to 65535 is accepted, and no
        /// link between them is checked.
        /// </summary>
        private UInt16 id;
        private UInt16 usageCount;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new DestinationUsage instance
        /// </summary>
        public DestinationUsage()
        {
            this.id = 0;
            this.usageCount = 0;
        }

        /// <summary>
        /// Creates a new DestinationUsage instance
        /// with the specified arguments.
        /// </summary>
        public DestinationUsage(
            UInt16 id,
            UInt16 usageCount)
            : this()
        {
            this.Id = id;
            this.UsageCount = usageCount;
        }

        #endregion

        #region Properties

        public UInt16 Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public UInt16 UsageCount
        {
            get { return this.usageCount; }
            set { this.usageCount = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Equal only when both ID and count match, so the same ID with counts 5 and 6 compares
        /// unequal. A null argument is tested by reference through the object cast and gives false.
        /// </summary>
        public bool Equals(DestinationUsage other)
        {
            if ((object)other == null) return false;

            if (this.Id.Equals(other.Id))
            if (this.UsageCount.Equals(other.UsageCount))
                return true;
            return false;
        }

        /// <summary>
        /// BinaryWriter writes each UInt16 low byte first, so ID 0x0102 with count 3 becomes the
        /// bytes 0x02, 0x01, 0x03, 0x00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Id);
            writer.Write(this.UsageCount);
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this DestinationUsage
        /// </summary>
        /// <returns>An identical DestinationUsage instance</returns>
        public DestinationUsage Clone()
        {
            // Both fields are value types, so the copy is fully independent of this instance.
            var copy = new DestinationUsage();
            copy.Id = this.Id;
            copy.UsageCount = this.UsageCount;
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IByteLength Members

        /// <summary>
        /// Fixed at 2 + 2 = 4 bytes, the amount Pack writes, regardless of the values.
        /// </summary>
        public Int32 GetByteLength()
        {
            var size = 0;
            size += sizeof(UInt16);
            size += sizeof(UInt16);
            return size;
        }

        #endregion

        /// <summary>
        /// Reads the ID before the count, the order Pack writes. ReadUInt16 throws
        /// EndOfStreamException if fewer than two bytes remain for either field. If only the count
        /// fails, the ID keeps its new value.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Id = reader.ReadUInt16();
            this.UsageCount = reader.ReadUInt16();
        }

    }

    #region Descriptor

    /// <summary>
    /// Returns null for LengthFieldInfo. Each GetFields call builds a new two-entry field array, ID
    /// first as in Pack.
    /// </summary>
    internal sealed class DestinationUsageDescriptor
        : StructureDescriptor<DestinationUsage>
    {
        #region Overrides

        public override String ShortName
        {
            get { return "DestinationUsage"; }
        }

        public override String LongName
        {
            get { return "Destination Usage"; }
        }

        public override String Description
        {
            get { return "A destination ID with its usage count"; }
        }

        public override ICategory Category
        {
            get { return Categories.Domain; }
        }

        

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            { 
                new IdFieldDescriptor(),
                new UsageCountFieldDescriptor()
            };
        }

        #endregion

        #region Field Descriptors

        /// <summary>
        /// Both accessors throw ArgumentNullException for a null parent and ArgumentException when
        /// the object is not a DestinationUsage. The class is sealed, so only that exact type
        /// passes.
        /// </summary>
        private class IdFieldDescriptor
            : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "Id"; }
            }

            public override String LongName
            {
                get { return "ID"; }
            }

            public override String Description
            {
                get { return "Destination ID (user-defined)"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationUsage).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationUsage)parent).Id;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any UInt16 is written through the Id property unchanged.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationUsage).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationUsage)parent).Id = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Same pattern as IdFieldDescriptor, targeting UsageCount.
        /// </summary>
        private class UsageCountFieldDescriptor
            : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "UsageCount"; }
            }

            public override String LongName
            {
                get { return "Usage Count"; }
            }

            public override String Description
            {
                get { return "Usage count"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationUsage).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationUsage)parent).UsageCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationUsage).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationUsage)parent).UsageCount = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }

    #endregion
}
