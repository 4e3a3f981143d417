/*
 * Holds pass-through statistics as four 32-bit counters followed by a list of per-VLAN records,
 * and can pack itself to a binary stream, unpack from one, report its packed size, clone itself
 * and compare by value. The packed form carries no count for the VLAN records. Pack writes them
 * straight after the counters, and Unpack takes records until the stream ends, so this structure
 * must be the last data in the stream it is read from. A companion descriptor exposes the five
 * fields to the message framework by name, and each accessor checks that its untyped parent is a
 * PassThroughStatsParams.
 */
using System;

using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class PassThroughStatsParams : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<PassThroughStatsParams>
    {
        private UInt32 rxUntagged;
        private UInt32 hardwareLookupFail;
        private UInt32 framesDropped;
        private UInt32 softwareLookupFail;
        /// <summary>
        /// Never null. The constructor creates the list and the Vlans setter rejects null, so Pack,
        /// Unpack and GetByteLength use it without checking.
        /// </summary>
        private BoundedList<PassThroughStatsVlan> vlans;

        public PassThroughStatsParams()
        {
            this.rxUntagged = 0;
            this.hardwareLookupFail = 0;
            this.framesDropped = 0;
            this.softwareLookupFail = 0;
            this.vlans = new BoundedList<PassThroughStatsVlan>();
        }

        #region Public Properties
        public UInt32 RxUntagged { get { return this.rxUntagged; } set { this.rxUntagged = value; } }
        public UInt32 HardwareLookupFail { get { return this.hardwareLookupFail; } set { this.hardwareLookupFail = value; } }
        public UInt32 FramesDropped { get { return this.framesDropped; } set { this.framesDropped = value; } }
        public UInt32 SoftwareLookupFail { get { return this.softwareLookupFail; } set { this.softwareLookupFail = value; } }
        public BoundedList<PassThroughStatsVlan> Vlans
        {
            get { return this.vlans; }
            // Rejects null, and rejects any list whose MinimumEntries or MaximumEntries differ
            // from the current list's. This keeps the bounds set in the constructor with the
            // object even when the list instance is replaced.
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.vlans.MinimumEntries || value.MaximumEntries != this.vlans.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.vlans = value;
            }
        }
        #region Explicit Interface Implementation
        #endregion
        #endregion

        #region IEquatable<PassThroughStatsParams> Members
        /// <summary>
        /// Compares all five fields by value, and compares the lists entry by entry with
        /// EntriesEqual rather than by reference. A null other returns false instead of throwing.
        /// </summary>
        public bool Equals(PassThroughStatsParams other)
        {
            if (other == null)
                return false;
            return this.RxUntagged.Equals(other.RxUntagged) && this.HardwareLookupFail.Equals(other.HardwareLookupFail) && this.FramesDropped.Equals(other.FramesDropped) && this.SoftwareLookupFail.Equals(other.SoftwareLookupFail) && this.Vlans.EntriesEqual(other.Vlans);
        }
        #endregion
        #region IPackable Members
        /// <summary>
        /// Writes the four counters in declaration order using BinaryWriter's little-endian
        /// encoding, then writes each VLAN record in list order. No count or terminator is written,
        /// so a reader can only find the end of the list from the end of the stream.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.RxUntagged);
            writer.Write(this.HardwareLookupFail);
            writer.Write(this.FramesDropped);
            writer.Write(this.SoftwareLookupFail);
            for (int index0 = 0; index0 < this.Vlans.Count; index0++)
                this.Vlans[index0].Pack(writer);
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Starts from a fresh instance and copies each counter. The cloned list is assigned
        /// through the Vlans setter, so its bounds must equal those of a newly constructed list or
        /// the setter throws ArgumentException.
        /// </summary>
        public PassThroughStatsParams Clone()
        {
            PassThroughStatsParams cloneObject = new PassThroughStatsParams();
            cloneObject.RxUntagged = this.RxUntagged;
            cloneObject.HardwareLookupFail = this.HardwareLookupFail;
            cloneObject.FramesDropped = this.FramesDropped;
            cloneObject.SoftwareLookupFail = this.SoftwareLookupFail;
            cloneObject.Vlans = this.Vlans.Clone();
            return cloneObject;
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Adds 4 bytes for each of the four counters, then each record's own length. For example,
        /// three VLAN records of 6 bytes each give 16 + 18 = 34 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            for (int index0 = 0; index0 < this.Vlans.Count; index0++)
                result += this.Vlans[index0].GetByteLength();
            return result;
        }
        #endregion
        #region IUnpackable Members
        /// <summary>
        /// Reads the counters in the order Pack wrote them. It then empties the existing list
        /// before refilling it, so records left from earlier use are not kept.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.RxUntagged = reader.ReadUInt32();
            this.HardwareLookupFail = reader.ReadUInt32();
            this.FramesDropped = reader.ReadUInt32();
            this.SoftwareLookupFail = reader.ReadUInt32();
            this.Vlans.Clear();
            // Loops while the stream has bytes left, which needs a stream that supports Length and
            // Position. If nothing remains, the list stays empty. If the trailing bytes are too
            // few for a whole record, a read inside the record fails with EndOfStreamException.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                // A new record is created on each pass, so no two list entries share an instance.
                PassThroughStatsVlan tempField_Vlans = new PassThroughStatsVlan();
                tempField_Vlans.Unpack(reader);
                this.Vlans.Add(tempField_Vlans);
            }
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so both routes
        /// return the same kind of copy.
        /// </summary>
        object ICloneable.Clone() { return this.Clone(); }
        #endregion
    }
    /// <summary>
    /// Lists the five fields in the same order Pack writes them. Each nested accessor throws
    /// ArgumentNullException for a null parent and ArgumentException for a parent that is not a
    /// PassThroughStatsParams.
    /// </summary>
    sealed class PassThroughStatsParamsDescriptor : StructureDescriptor<PassThroughStatsParams>
    {
        public override string ShortName { get { return "PassThroughStatsParams"; } }
        public override string LongName { get { return "Pass Through Stats Params"; } }
        public override string Description { get { return "Pass-through statistics info"; } }
        public override ICategory Category { get { return Categories.Orphan; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new RxUntaggedFieldDescriptor(),
                new HardwareLookupFailFieldDescriptor(),
                new FramesDroppedFieldDescriptor(),
                new SoftwareLookupFailFieldDescriptor(),
                new VlansFieldDescriptor(),
            };
        }

        sealed class RxUntaggedFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "RxUntagged"; } }
            public override string LongName { get { return "Rx Untagged"; } }
            public override string Description { get { return "Untagged frames received"; } }

            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughStatsParams)parent).RxUntagged;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Because PassThroughStatsParams is sealed, the IsAssignableFrom check accepts only
            /// that exact class before the counter is assigned.
            /// </summary>
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    ((PassThroughStatsParams)parent).RxUntagged = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Same get and set pattern as the other counter descriptors, bound to HardwareLookupFail.
        /// </summary>
        sealed class HardwareLookupFailFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "HardwareLookupFail"; } }
            public override string LongName { get { return "Hardware Lookup Fail"; } }
            public override string Description { get { return "Frames that got forwarded by hardware but failed at software"; } }

            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughStatsParams)parent).HardwareLookupFail;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    ((PassThroughStatsParams)parent).HardwareLookupFail = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Same pattern, bound to FramesDropped.
        /// </summary>
        sealed class FramesDroppedFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "FramesDropped"; } }
            public override string LongName { get { return "Frames Dropped"; } }
            public override string Description { get { return "Dropped frames"; } }

            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughStatsParams)parent).FramesDropped;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    ((PassThroughStatsParams)parent).FramesDropped = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Same pattern, bound to SoftwareLookupFail.
        /// </summary>
        sealed class SoftwareLookupFailFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "SoftwareLookupFail"; } }
            public override string LongName { get { return "Software Lookup Fail"; } }
            public override string Description { get { return "Frames that were dropped by software lookup"; } }

            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughStatsParams)parent).SoftwareLookupFail;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    ((PassThroughStatsParams)parent).SoftwareLookupFail = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        sealed class VlansFieldDescriptor : FieldDescriptor<BoundedList<PassThroughStatsVlan>>
        {
            public override string ShortName { get { return "Vlans"; } }
            public override string LongName { get { return "Vlans"; } }
            public override string Description { get { return "Per-VLAN stats"; } }

            /// <summary>
            /// Describes the entries as PassThroughStatsVlan records. Every constructor argument is
            /// null, and a new info object is built on each call.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<PassThroughStatsVlan>(null, null, null, null);
            }
            public override BoundedList<PassThroughStatsVlan> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughStatsParams)parent).Vlans;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// After the parent checks pass, the value goes through the Vlans setter, so a null
            /// list or one with different bounds still throws there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<PassThroughStatsVlan> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsParams).IsAssignableFrom(parent.GetType()))
                    ((PassThroughStatsParams)parent).Vlans = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
