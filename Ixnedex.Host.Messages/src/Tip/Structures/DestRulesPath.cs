/*
 * Describes one path, picked by its offset, together with separate lists of downstream and
 * upstream OltRuleEntry rules, and converts it to and from a byte stream. Pack and Unpack share
 * one order: the two-byte offset, the downstream count byte and rules, then the upstream count
 * byte and rules. GetByteLength adds the same parts using each rule's own length, and Clone copies
 * the offset and clones both lists. The descriptor classes expose each field by name through the
 * properties. Both count fields are read-only, since they follow from the lists.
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
    /// A single path to set destination rules on
    /// </summary>
    public class DestRulesPath : PackableNotifyBase, ICustomType, System.ICloneable, IEquatable<DestRulesPath>
    {
        /// <summary>
        /// Path offset within the link's list of paths
        /// </summary>
        private ushort pathOffset;
        /// <summary>
        /// Downstream classification rules (up to 64 entries)
        /// </summary>
        private BoundedList<OltRuleEntry> downRules;
        /// <summary>
        /// Upstream classification rules (up to 64 entries)
        /// </summary>
        private BoundedList<OltRuleEntry> upRules;
        /// <summary>
        /// Initializes a new instance of the DestRulesPath class
        /// </summary>
        public DestRulesPath() : base()
        {
            this.pathOffset = 0;
            // Both lists are built with -1 and 64 as their limits. The setters accept only
            // replacement lists whose MinimumEntries and MaximumEntries match, so those limits
            // stay with the object.
            this.downRules = new BoundedList<OltRuleEntry>(-1, 64);
            this.upRules = new BoundedList<OltRuleEntry>(-1, 64);
        }
        /// <summary>
        /// Initializes a new instance of the DestRulesPath class with the specified values
        /// </summary>
        public DestRulesPath(System.UInt16 pathOffset, IEnumerable<OltRuleEntry> downRules, IEnumerable<OltRuleEntry> upRules) : this()
        {
            this.PathOffset = pathOffset;
            this.DownRules.AddRange(downRules);
            // Called after this(), so the rules are appended to the empty lists already built.
            // PathOffset is a value type and needs no null check.
            this.UpRules.AddRange(upRules);
        }
        /// <summary>
        /// Initializes a new instance of the DestRulesPath class with the specified values
        /// </summary>
        public DestRulesPath(System.UInt16 pathOffset, IEnumerable<OltRuleEntry> downRules, params OltRuleEntry[] upRules) : this()
        {
            this.PathOffset = pathOffset;
            this.DownRules.AddRange(downRules);
            // In this overload only the upstream rules are a params array, so a call can list
            // upstream entries inline while passing the downstream rules as a collection. If none
            // are listed, the upstream list stays empty.
            this.UpRules.AddRange(upRules);
        }
        /// <summary>
        /// Gets or sets the path offset within the link's list of paths
        /// </summary>
        public System.UInt16 PathOffset
        {
            get { return this.pathOffset; }
            set
            {
                // An unchanged offset returns early, so Unpack raises PropertyChanged for
                // PathOffset only when the value it reads differs from the current one.
                if (value == this.PathOffset)
                {
                    return;
                }
                this.pathOffset = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PathOffset"));
            }
        }
        
        
        /// <summary>
        /// Gets the number of elements in Down Rules
        /// </summary>
        public System.Byte DownRulesCount
        {
            // The byte cast gives the count that Pack writes as a single byte before the
            // downstream rules. The maximum of 64 given to the list fits within a byte.
            get { return ((System.Byte)(this.DownRules.Count)); }
        }
        
        /// <summary>
        /// Gets or sets the downstream classification rules (up to 64 entries)
        /// </summary>
        public BoundedList<OltRuleEntry> DownRules
        {
            get { return this.downRules; }
            set
            {
                if (value == this.DownRules)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Both limits are compared so that a replacement keeps the -1 and 64 bounds. A
                // list with any other bounds throws ArgumentException and leaves DownRules
                // unchanged.
                if ((value.MinimumEntries != this.downRules.MinimumEntries) || (value.MaximumEntries != this.downRules.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.downRules = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DownRules"));
            }
        }
        
        
        /// <summary>
        /// Gets the number of elements in Up Rules
        /// </summary>
        public System.Byte UpRulesCount
        {
            get { return ((System.Byte)(this.UpRules.Count)); }
        }
        
        /// <summary>
        /// Gets or sets the upstream classification rules (up to 64 entries)
        /// </summary>
        public BoundedList<OltRuleEntry> UpRules
        {
            get { return this.upRules; }
            set
            {
                if (value == this.UpRules)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Applies the same bound check as DownRules, so both lists always carry the limits
                // set in the constructor.
                if ((value.MinimumEntries != this.upRules.MinimumEntries) || (value.MaximumEntries != this.upRules.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.upRules = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UpRules"));
            }
        }

        public bool Equals(DestRulesPath other)
        {
            if (other == null)
            {
                return false;
            }

            // Two paths match when their offsets are equal and both rule lists hold equal entries
            // by EntriesEqual. A null argument gives false.
            return (PathOffset.Equals(other.PathOffset) && DownRules.EntriesEqual(other.DownRules) && UpRules.EntriesEqual(other.UpRules));
            
        }

        /// <summary>
        /// Packs the object contents into a binary writer
        /// </summary>
        /// <param name="writer">Stream to pack object contents into</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 offset as two little-endian bytes, which Unpack reads
            // back with ReadUInt16.
            writer.Write(this.PathOffset);
            writer.Write(this.DownRulesCount);
            for (var i1 = 0; i1 < this.DownRules.Count; ++i1)
            {
                this.DownRules[i1].Pack(writer);
            }
            // Each list has its own count byte written just before its entries, which is how
            // Unpack can tell where the downstream rules end and the upstream ones begin.
            writer.Write(this.UpRulesCount);
            for (var i2 = 0; i2 < this.UpRules.Count; ++i2)
            {
                this.UpRules[i2].Pack(writer);
            }
        }

        public DestRulesPath Clone()
        {
            DestRulesPath result = new DestRulesPath();
            result.PathOffset = this.PathOffset;
            // The setters check bounds, so each cloned list must keep the -1 and 64 limits that a
            // new DestRulesPath already carries.
            result.DownRules = this.DownRules.Clone();
            result.UpRules = this.UpRules.Clone();
            return result;
        }
        
        ///<summary>
        /// Returns byte-length of the structure in its packed form
        ///</summary>
        ///<returns>Number of bytes that the structure will consume when packed</returns>
        public int GetByteLength()
        {
            // Adds 2 bytes for the offset and 1 for each count byte, plus every rule's own length.
            // For two downstream rules of 8 bytes each and no upstream rules, the total is 2 + 1 +
            // 16 + 1 = 20.
            int offset = 0;
            offset += 2;
            offset += 1;
            for (var i1 = 0; i1 < this.DownRules.Count; ++i1)
            {
                offset += this.DownRules[i1].GetByteLength();
            }
            offset += 1;
            for (var i2 = 0; i2 < this.UpRules.Count; ++i2)
            {
                offset += this.UpRules[i2].GetByteLength();
            }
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
                // Any read failure, such as fewer than two bytes being left, becomes a
                // MessageUnpackException naming PathOffset.
                this.PathOffset = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("PathOffset");
            }
            System.Byte expected_down_rules = 0;
            try
            {
                expected_down_rules = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("DownRulesCount");
            }
            try
            {
                // Clearing drops rules left from an earlier Unpack. The loop then reads entries
                // until the list size equals the count byte, so a count of 0 leaves the list
                // empty.
                this.DownRules.Clear();
                while (this.DownRules.Count < expected_down_rules)
                {
                    OltRuleEntry temp = new OltRuleEntry();
                    temp.Unpack(reader);
                    this.DownRules.Add(temp);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only a MessageUnpackException from a rule is wrapped here, with DownRules put
                // ahead of that rule's FailurePath; other exception types pass out unchanged.
                throw new MessageUnpackException("DownRules", e.FailurePath);
            }
            System.Byte expected_up_rules = 0;
            try
            {
                // The upstream count is read only after every downstream rule has been consumed,
                // because it lies directly after their bytes.
                expected_up_rules = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("UpRulesCount");
            }
            try
            {
                this.UpRules.Clear();
                while (this.UpRules.Count < expected_up_rules)
                {
                    OltRuleEntry temp = new OltRuleEntry();
                    temp.Unpack(reader);
                    this.UpRules.Add(temp);
                }
            }
            catch (MessageUnpackException e)
            {
                // If an upstream rule fails, the offset and downstream rules have already been
                // replaced, and UpRules keeps the entries added before the failure.
                throw new MessageUnpackException("UpRules", e.FailurePath);
            }
        }

        #region Implementation of ICloneable
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
    
    internal class DestRulesPathDescriptor : StructureDescriptor<DestRulesPath>
    {
        /// <summary>
        /// Registers the structure under Classification with its name, display name and
        /// description.
        /// </summary>
        public DestRulesPathDescriptor()
            : base("DestRulesPath", 
                   "Dest Rules Path", 
                   "A single path to set destination rules on", 
                   Categories.Classification, 
                   null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The five descriptors follow packing order, with each count placed just before its
            // list.
            IFieldDescriptor[] result = new IFieldDescriptor[5];
            result[0] = new DestRulesPath_PathOffsetFieldDescriptor();
            result[1] = new DestRulesPath_DownRulesCountFieldDescriptor();
            result[2] = new DestRulesPath_DownRulesFieldDescriptor();
            result[3] = new DestRulesPath_UpRulesCountFieldDescriptor();
            result[4] = new DestRulesPath_UpRulesFieldDescriptor();
            return result;
        }
    }

    internal class DestRulesPath_PathOffsetFieldDescriptor : FieldDescriptor<ushort, DestRulesPath>
    {
        public DestRulesPath_PathOffsetFieldDescriptor()
            : base("PathOffset",
                   "Path Offset",
                   "Path offset within the link's list of paths")
        {
        }

        public override UInt16 GetValue(DestRulesPath parent)
        {
            return parent.PathOffset;
        }

        public override void SetValue(DestRulesPath parent, UInt16 value)
        {
            // Uses the property setter, so an unchanged offset raises no PropertyChanged.
            parent.PathOffset = value;
        }

    }
    internal class DestRulesPath_DownRulesCountFieldDescriptor : FieldDescriptor<byte, DestRulesPath>
    {
        public DestRulesPath_DownRulesCountFieldDescriptor()
            : base("DownRulesCount",
                   "Down Rules Count",
                   "Number of elements in Down Rules")
        {
        }

        /// <summary>
        /// Read-only because the count follows from DownRules, and there is no SetValue override.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override Byte GetValue(DestRulesPath parent)
        {
            return parent.DownRulesCount;
        }


    }

    internal class DestRulesPath_DownRulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>, DestRulesPath>
    {
        public DestRulesPath_DownRulesFieldDescriptor()
            : base("DownRules",
                   "Down Rules",
                   "Downstream classification rules")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The 64 matches the up-to-64 limit the list is built with, and the count descriptor
            // passed here ties the list to DownRulesCount.
            return new ListFieldInfo<OltRuleEntry>(default(int?), 64, new DestRulesPath_DownRulesCountFieldDescriptor(), null);
        }
        public override BoundedList<OltRuleEntry> GetValue(DestRulesPath parent)
        {
            return parent.DownRules;
        }

        public override void SetValue(DestRulesPath parent, BoundedList<OltRuleEntry> value)
        {
            parent.DownRules = value;
        }

    }
    internal class DestRulesPath_UpRulesCountFieldDescriptor : FieldDescriptor<byte, DestRulesPath>
    {
        public DestRulesPath_UpRulesCountFieldDescriptor()
            : base("UpRulesCount",
                   "Up Rules Count",
                   "Number of elements in Up Rules")
        {
        }

        /// <summary>
        /// Read-only for the same reason as the downstream count: it follows from UpRules.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override Byte GetValue(DestRulesPath parent)
        {
            return parent.UpRulesCount;
        }


    }

    internal class DestRulesPath_UpRulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>, DestRulesPath>
    {
        public DestRulesPath_UpRulesFieldDescriptor()
            : base("UpRules",
                   "Up Rules",
                   "Upstream classification rules")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Uses the same 64 as the downstream list, tied here to the upstream count descriptor.
            return new ListFieldInfo<OltRuleEntry>(default(int?), 64, new DestRulesPath_UpRulesCountFieldDescriptor(), null);
        }
        public override BoundedList<OltRuleEntry> GetValue(DestRulesPath parent)
        {
            return parent.UpRules;
        }

        public override void SetValue(DestRulesPath parent, BoundedList<OltRuleEntry> value)
        {
            // Goes through the UpRules setter, so a list whose limits differ from -1 and 64 throws
            // ArgumentException.
            parent.UpRules = value;
        }

    }
}
