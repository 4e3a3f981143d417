/*
 * Models a single I2C write action as a packable structure and describes its fields to the message
 * framework. The write-specific wire part, after whatever the base class packs, is a UInt16 count
 * followed by that many bytes to write. Pack, UnpackClassifiedFields and GetSpecificByteLength
 * must all keep that layout. The descriptor exposes the count as a read-only field ahead of the
 * byte list, in wire order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures {
    #region Structure

    /// <summary>
    /// Holds only the payload to send. The count written to the wire is always taken from the list,
    /// never stored on its own.
    /// </summary>
    public sealed class OltI2CActionSetWrite : OltI2CActionSetBase, IEquatable<OltI2CActionSetWrite>
    {
        private BoundedList<Byte> bytesToWrite;

        public OltI2CActionSetWrite()
        {
            bytesToWrite = new BoundedList<Byte>();
            // Sets the classifier through base.Action, because the overridden setter below never
            // stores a value.
            base.Action = OltI2CActionType.Write;
        }
        /// <summary>
        /// The bytes are appended to the list built by this(), so that list's bounds apply to them.
        /// </summary>
        public OltI2CActionSetWrite(Byte deviceAddress, Byte regAddress, IEnumerable<Byte> bytesToWrite) : this() {
            DeviceAddress = deviceAddress;
            RegAddress = regAddress;
            BytesToWrite.AddRange(bytesToWrite);
        }
        public UInt16 BytesToWriteCount { get { return (UInt16)BytesToWrite.Count; } }
        /// <summary>
        /// The replacement list must match the current MinimumEntries and MaximumEntries, which
        /// keeps the bounds from the parameterless constructor; null throws.
        /// </summary>
        public BoundedList<Byte> BytesToWrite { get { return bytesToWrite; } set { if (null == value) { throw new ArgumentNullException(); } if (value.MinimumEntries != bytesToWrite.MinimumEntries || value.MaximumEntries != bytesToWrite.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); } bytesToWrite = value; } }
        /// <summary>
        /// Write is the only accepted value. Assigning it does nothing, and any other value throws.
        /// </summary>
        public override OltI2CActionType Action { get { return base.Action; } set { if (OltI2CActionType.Write != value) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from Write"); } } }
        /// <summary>
        /// Requires equal base fields and equal list entries by EntriesEqual, not the same list
        /// instance.
        /// </summary>
        public bool Equals(OltI2CActionSetWrite other) {
            if (null == other) {
                return false;
            }
            if (base.Equals(other)) {
                if (BytesToWrite.EntriesEqual(other.BytesToWrite)) {
                    return true;
                }
            }
            return false;
        }
        public override bool Equals(OltI2CActionSetBase other) {
            if (null != other && typeof(OltI2CActionSetWrite).IsAssignableFrom(other.GetType())) {
                return Equals((OltI2CActionSetWrite)other);
            } else {
                return false;
            }
        }
        /// <summary>
        /// For bytes 0x10 and 0x20 this appends 2 as UInt16, then 0x10 and 0x20, four bytes after
        /// the base part.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
            writer.Write(BytesToWriteCount);
            for (Int32 i = 0; i < BytesToWrite.Count; i++) {
                writer.Write(BytesToWrite[i]);
            }
        }
        public OltI2CActionSetWrite CloneSpecific()
        {
            OltI2CActionSetWrite copy = new OltI2CActionSetWrite();

            copy.DeviceAddress = DeviceAddress;
            copy.RegAddress = RegAddress;
            // Goes through the setter, so the cloned list must keep the bounds of a new instance.
            copy.BytesToWrite = BytesToWrite.Clone();

            return copy;
        }
        /// <summary>
        /// Two bytes for the count prefix plus one per payload byte. Four bytes to write give 6,
        /// matching what Pack emits.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            length += 2;
            length += BytesToWrite.Count;
            return length;
        }
        /// <summary>
        /// Mirrors Pack: reads the count, clears any old entries, then reads bytes until the list
        /// holds that many. A short stream throws from ReadByte with the list partly filled.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            UInt16 BytesToWriteCountLength = reader.ReadUInt16();

            BytesToWrite.Clear();
            while (BytesToWrite.Count < BytesToWriteCountLength) {
                Byte item = reader.ReadByte();

                BytesToWrite.Add(item);
            }
        }
        public override Object Clone()
        {
            return CloneSpecific();
        }
}

    #endregion

    #region Descriptor

    /// <summary>
    /// Describes the write action to the framework. There is no length field, so LengthFieldInfo is
    /// null.
    /// </summary>
    internal sealed class OltI2CActionSetWriteDescriptor : StructureDescriptor<OltI2CActionSetWrite>
    {
        public override String ShortName { get { return "OltI2CActionSetWrite"; } }
        public override String LongName { get { return "OLT I2 C Action Set Write"; } }
        public override String Description { get { return "A single I2C write operation"; } }

        public override ICategory Category { get { return Categories.OltLowLevel; } }
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // no length
                return null;
            }
        }
        /// <summary>
        /// The order matches the wire: the count first, then the bytes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                new BytesToWriteCountFieldDescriptor(),
                new BytesToWriteFieldDescriptor(),
            };
        }

		#region Fields

        private sealed class BytesToWriteCountFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName { get { return "BytesToWriteCount"; } }
            public override String LongName { get { return "Bytes To Write Count"; } }
            public override String Description { get { return "Number of elements in Bytes To Write"; } }

            /// <summary>
            /// Not settable, because the value is derived from BytesToWrite.Count.
            /// </summary>
            public override Boolean CanSetValue { get { return false; } }
            public override UInt16 GetValue(Object parent) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltI2CActionSetWrite).IsAssignableFrom(parent.GetType())) { return ((OltI2CActionSetWrite)parent).BytesToWriteCount; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }

        private sealed class BytesToWriteFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            public override String ShortName { get { return "BytesToWrite"; } }
            public override String LongName { get { return "Bytes To Write"; } }
            public override String Description { get { return "A list of bytes to write to the device (write request only)"; } }

            /// <summary>
            /// Returns a new ListFieldInfo each call, built around a fresh instance of this same
            /// descriptor.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<Byte>(null, null, new BytesToWriteFieldDescriptor(), null); }
            public override BoundedList<Byte> GetValue(Object parent) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltI2CActionSetWrite).IsAssignableFrom(parent.GetType())) { return ((OltI2CActionSetWrite)parent).BytesToWrite; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
            /// <summary>
            /// The assignment goes through BytesToWrite, which rejects lists whose bounds differ.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<Byte> value) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltI2CActionSetWrite).IsAssignableFrom(parent.GetType())) { ((OltI2CActionSetWrite)parent).BytesToWrite = value; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }

        #endregion
    }

    #endregion
}
