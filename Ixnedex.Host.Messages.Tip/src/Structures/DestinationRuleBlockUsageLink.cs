/*
 * Holds two byte counters for upstream entries, one for entries allocated and one for entries
 * free. It moves them to and from a binary stream as two bytes in that order. Pack, Unpack and
 * GetByteLength share the field order and must change together. The descriptor beside it files the
 * structure under Categories.Classification and exposes both counters by name. It routes reads and
 * writes on an object parent through the two properties.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A DestinationRuleBlockUsageLink refers to the LUE block split usages per destination.
    /// </summary>
    [Serializable]
    public sealed class DestinationRuleBlockUsageLink
        : PackableBase,
            ICustomType,
            IHasByteLength,
            ICloneable,
            IEquatable<DestinationRuleBlockUsageLink>
    {
        #region Fields

        /// <summary>
        /// Each counter is a Byte, 0 to 255. Nothing here checks how the two relate, so free may
        /// exceed allocated.
        /// </summary>
        private Byte upstreamEntriesAllocated;
        private Byte upstreamEntriesFree;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new DestinationRuleBlockUsageLink instance
        /// </summary>
        public DestinationRuleBlockUsageLink()
        {
            // Both counters start at 0. The two-argument constructor assigns through the
            // properties after this() runs.
            this.upstreamEntriesAllocated = 0;
            this.upstreamEntriesFree = 0;
        }

        /// <summary>
        /// Creates a new DestinationRuleBlockUsageLink instance
        /// with the specified arguments.
        /// </summary>
        public DestinationRuleBlockUsageLink(
            Byte upstreamEntriesAllocated,
            Byte upstreamEntriesFree)
            : this()
        {
            this.UpstreamEntriesAllocated = upstreamEntriesAllocated;
            this.UpstreamEntriesFree = upstreamEntriesFree;
        }

        #endregion

        #region Properties

        public Byte UpstreamEntriesAllocated
        {
            get { return this.upstreamEntriesAllocated; }
            set { this.upstreamEntriesAllocated = value; }
        }

        public Byte UpstreamEntriesFree
        {
            get { return this.upstreamEntriesFree; }
            set { this.upstreamEntriesFree = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Equal only when both counters match. For example, allocated 10, free 3 against allocated
        /// 10, free 4 fails on the second test. A null argument gives false, checked by reference
        /// through the object cast.
        /// </summary>
        public bool Equals(DestinationRuleBlockUsageLink other)
        {
            if ((object)other == null) return false;

            if (this.UpstreamEntriesAllocated.Equals(other.UpstreamEntriesAllocated))
            if (this.UpstreamEntriesFree.Equals(other.UpstreamEntriesFree))
                return true;
            return false;
        }

        /// <summary>
        /// Writes exactly two bytes, allocated first, so a pair of 10 and 3 goes out as 0x0A, 0x03.
        /// Unpack reads them back in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.UpstreamEntriesAllocated);
            writer.Write(this.UpstreamEntriesFree);
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this DestinationRuleBlockUsageLink
        /// </summary>
        /// <returns>An identical DestinationRuleBlockUsageLink instance</returns>
        public DestinationRuleBlockUsageLink Clone()
        {
            // Both fields are value types, so copying them gives a copy that shares nothing with
            // this instance.
            var copy = new DestinationRuleBlockUsageLink();
            copy.UpstreamEntriesAllocated = this.UpstreamEntriesAllocated;
            copy.UpstreamEntriesFree = this.UpstreamEntriesFree;
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IByteLength Members

        /// <summary>
        /// Using sizeof(Byte) twice gives a fixed total of 2, matching the two bytes Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            var size = 0;
            size += sizeof(Byte);
            size += sizeof(Byte);
            return size;
        }

        #endregion

        /// <summary>
        /// If the stream ends after the first byte, ReadByte throws EndOfStreamException, and the
        /// allocated count has already been replaced.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.UpstreamEntriesAllocated = reader.ReadByte();
            this.UpstreamEntriesFree = reader.ReadByte();
        }
    }

    #region Descriptor

    /// <summary>
    /// Describes the structure to the message framework. LengthFieldInfo returns null, and
    /// GetFields lists the two counters in Pack order, building a new array on each call.
    /// </summary>
    internal sealed class DestinationRuleBlockUsageLinkDescriptor
        : StructureDescriptor<DestinationRuleBlockUsageLink>
    {
        #region Overrides

        public override String ShortName
        {
            get { return "DestinationRuleBlockUsageLink"; }
        }

        public override String LongName
        {
            get { return "Destination Rule Block Usage Link"; }
        }

        public override String Description
        {
            get { return "LUE block usage per destination link"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            { 
                new UpstreamEntriesAllocatedFieldDescriptor(),
                new UpstreamEntriesFreeFieldDescriptor()
            };
        }

        #endregion

        #region Field Descriptors

        /// <summary>
        /// Both accessors below throw ArgumentNullException for a null parent. They throw
        /// ArgumentException for an object that is not a DestinationRuleBlockUsageLink, and because
        /// that class is sealed, no subclasses pass.
        /// </summary>
        private class UpstreamEntriesAllocatedFieldDescriptor
            : FieldDescriptor<Byte>
        {
            public override String ShortName
            {
                get { return "UpstreamEntriesAllocated"; }
            }

            public override String LongName
            {
                get { return "Upstream Entries Allocated"; }
            }

            public override String Description
            {
                get { return "Upstream entries allocated"; }
            }

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationRuleBlockUsageLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationRuleBlockUsageLink)parent).UpstreamEntriesAllocated;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any Byte is accepted and written through the property with no further check.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationRuleBlockUsageLink).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationRuleBlockUsageLink)parent).UpstreamEntriesAllocated = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Same pattern as the allocated counter, targeting UpstreamEntriesFree.
        /// </summary>
        private class UpstreamEntriesFreeFieldDescriptor
            : FieldDescriptor<Byte>
        {
            public override String ShortName
            {
                get { return "UpstreamEntriesFree"; }
            }

            public override String LongName
            {
                get { return "Upstream Entries Free"; }
            }

            public override String Description
            {
                get { return "Upstream entries free"; }
            }

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationRuleBlockUsageLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationRuleBlockUsageLink)parent).UpstreamEntriesFree;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(DestinationRuleBlockUsageLink).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationRuleBlockUsageLink)parent).UpstreamEntriesFree = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }

    #endregion
}
