/*
 * Holds two one-byte counters for a destination link, upstream entries allocated and upstream
 * entries free, and packs them into exactly two bytes in that order. Unpack reads them back in the
 * same order through the property setters, so PropertyChanged fires only for values that change.
 * Clone copies both bytes and Equals compares both. The descriptor classes expose each counter by
 * name, for reading and writing through the same properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using G=Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// LUE block usage per destination link
    /// </summary>
    public class DestinationRuleBlockUsageLink : PackableNotifyBase, ICustomType, System.ICloneable, IEquatable<DestinationRuleBlockUsageLink>
    {
        /// <summary>
        /// Upstream entries allocated
        /// </summary>
        private byte upstreamEntriesAllocated;
        /// <summary>
        /// Upstream entries free
        /// </summary>
        private byte upstreamEntriesFree;
        /// <summary>
        /// Initializes a new instance of the DestinationRuleBlockUsageLink class
        /// </summary>
        public DestinationRuleBlockUsageLink() : base()
        {
            this.upstreamEntriesAllocated = 0;
            // Both counters start at 0. Because the setters return early on an unchanged value,
            // setting 0 on a new instance raises no PropertyChanged.
            this.upstreamEntriesFree = 0;
        }
        /// <summary>
        /// Initializes a new instance of the DestinationRuleBlockUsageLink class with the specified values
        /// </summary>
        public DestinationRuleBlockUsageLink(System.Byte upstreamEntriesAllocated, System.Byte upstreamEntriesFree) : this()
        {
            this.UpstreamEntriesAllocated = upstreamEntriesAllocated;
            // Assigned through the setters, so any value from 0 to 255 is accepted for either
            // counter.
            this.UpstreamEntriesFree = upstreamEntriesFree;
        }
        /// <summary>
        /// Gets or sets the upstream entries allocated
        /// </summary>
        public System.Byte UpstreamEntriesAllocated
        {
            get { return this.upstreamEntriesAllocated; }
            set
            {
                // An equal value returns here, so repeated writes of the same byte raise no event.
                if (value == this.UpstreamEntriesAllocated)
                {
                    return;
                }
                this.upstreamEntriesAllocated = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UpstreamEntriesAllocated"));
            }
        }
        /// <summary>
        /// Gets or sets the upstream entries free
        /// </summary>
        public System.Byte UpstreamEntriesFree
        {
            get { return this.upstreamEntriesFree; }
            set
            {
                if (value == this.UpstreamEntriesFree)
                {
                    return;
                }
                this.upstreamEntriesFree = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UpstreamEntriesFree"));
            }
        }

        public bool Equals(DestinationRuleBlockUsageLink other)
        {
            if (other == null)
            {
                return false;
            }
        
            // Two instances match only when both counters are equal. A null argument gives false.
            return UpstreamEntriesAllocated.Equals(other.UpstreamEntriesAllocated) 
                   && UpstreamEntriesFree.Equals(other.UpstreamEntriesFree);
            
        }

        /// <summary>
        /// Packs the object contents into a binary writer
        /// </summary>
        /// <param name="writer">Stream to pack object contents into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Allocated is written before free, and Unpack reads them back in the same order, so
            // swapping these two lines would swap the values after a round trip.
            writer.Write(this.UpstreamEntriesAllocated);
            writer.Write(this.UpstreamEntriesFree);
        }

        public DestinationRuleBlockUsageLink Clone()
        {
            DestinationRuleBlockUsageLink result = new DestinationRuleBlockUsageLink();
            // Only the two counter values are copied; the new instance starts with no handlers of
            // its own.
            result.UpstreamEntriesAllocated = this.UpstreamEntriesAllocated;
            result.UpstreamEntriesFree = this.UpstreamEntriesFree;
            return result;
        }
        
        ///<summary>
        /// Returns byte-length of the structure in its packed form
        ///</summary>
        ///<returns>Number of bytes that the structure will consume when packed</returns>
        public int GetByteLength()
        {
            // The length is always 2, one byte per counter, whatever the values are.
            int offset = 0;
            offset += 1;
            offset += 1;
            return offset;
        }
        
        /// <summary>
        /// Unpacks binary data into the object and validates its field's values
        /// </summary>
        /// <param name="reader">Binary data needing to be unpacked</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each read has its own try, so the exception names the field that failed. If the
                // second read fails, the first counter has already been updated.
                this.UpstreamEntriesAllocated = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("UpstreamEntriesAllocated");
            }
            try
            {
                this.UpstreamEntriesFree = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("UpstreamEntriesFree");
            }
        }

        #region Implementation of ICloneable
        object ICloneable.Clone()
        {
            // Returns the typed Clone for callers that go through the ICloneable interface.
            return Clone();
        }
        #endregion
    }
    
    internal class DestinationRuleBlockUsageLinkDescriptor : StructureDescriptor<DestinationRuleBlockUsageLink>
    {
        /// <summary>
        /// Registers the structure under Classification with the description from its summary.
        /// </summary>
        public DestinationRuleBlockUsageLinkDescriptor()
            : base("DestinationRuleBlockUsageLink", 
                   "Destination Rule Block Usage Link", 
                   "LUE block usage per destination link", 
                   Categories.Classification, 
                   null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The two descriptors follow the order in which Pack writes the counters.
            IFieldDescriptor[] result = new IFieldDescriptor[2];
            result[0] = new DestinationRuleBlockUsageLink_UpstreamEntriesAllocatedFieldDescriptor();
            result[1] = new DestinationRuleBlockUsageLink_UpstreamEntriesFreeFieldDescriptor();
            return result;
        }
    }

    internal class DestinationRuleBlockUsageLink_UpstreamEntriesAllocatedFieldDescriptor : FieldDescriptor<byte, DestinationRuleBlockUsageLink>
    {
        public DestinationRuleBlockUsageLink_UpstreamEntriesAllocatedFieldDescriptor()
            : base("UpstreamEntriesAllocated",
                   "Upstream Entries Allocated",
                   "Upstream entries allocated")
        {
        }

        public override Byte GetValue(DestinationRuleBlockUsageLink parent)
        {
            return parent.UpstreamEntriesAllocated;
        }

        public override void SetValue(DestinationRuleBlockUsageLink parent, Byte value)
        {
            // Goes through the property setter, so an unchanged value raises no PropertyChanged.
            parent.UpstreamEntriesAllocated = value;
        }

    }
    internal class DestinationRuleBlockUsageLink_UpstreamEntriesFreeFieldDescriptor : FieldDescriptor<byte, DestinationRuleBlockUsageLink>
    {
        public DestinationRuleBlockUsageLink_UpstreamEntriesFreeFieldDescriptor()
            : base("UpstreamEntriesFree",
                   "Upstream Entries Free",
                   "Upstream entries free")
        {
        }

        public override Byte GetValue(DestinationRuleBlockUsageLink parent)
        {
            return parent.UpstreamEntriesFree;
        }

        public override void SetValue(DestinationRuleBlockUsageLink parent, Byte value)
        {
            // Like the allocated counter, this writes through the property, so the early return
            // for unchanged values applies.
            parent.UpstreamEntriesFree = value;
        }

    }
}
