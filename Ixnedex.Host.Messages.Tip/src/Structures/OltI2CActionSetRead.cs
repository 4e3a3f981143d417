/*
 * Models a single I2C read action as a packable structure and describes its fields to the message
 * framework. On the wire, the read-specific part follows whatever the base class packs: a UInt16
 * requested byte count, a UInt16 count of returned bytes, then that many single bytes. Pack,
 * UnpackClassifiedFields and GetSpecificByteLength must agree on this order and size. The
 * descriptor lists the same three fields in the same order, so tools that walk the descriptor see
 * them as they appear on the wire.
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
    /// Stores both sides of a read. BytesToRead is the requested size and BytesRead holds the
    /// returned data; nothing ties one to the other, so a response may carry fewer or more bytes
    /// than were requested.
    /// </summary>
    public sealed class OltI2CActionSetRead : OltI2CActionSetBase, IEquatable<OltI2CActionSetRead>
    {
        private UInt16 bytesToRead;
        private BoundedList<Byte> bytesRead;

        /// <summary>
        /// Writes base.Action directly because the overridden Action setter below only validates
        /// and never stores, so going through it would leave the classifier unset.
        /// </summary>
        public OltI2CActionSetRead()
        {
            bytesToRead = 0;
            bytesRead = new BoundedList<Byte>();
            base.Action = OltI2CActionType.Read;
        }
        /// <summary>
        /// Appends to the list created by this(), so the supplied bytes pass through that list's
        /// own bounds.
        /// </summary>
        public OltI2CActionSetRead(Byte deviceAddress, Byte regAddress, UInt16 bytesToRead, IEnumerable<Byte> bytesRead) : this() {
            DeviceAddress = deviceAddress;
            RegAddress = regAddress;
            BytesToRead = bytesToRead;
            BytesRead.AddRange(bytesRead);
        }
        public UInt16 BytesToRead { get { return bytesToRead; } set { bytesToRead = value; } }
        /// <summary>
        /// Derived on each call from the list, so it cannot drift from the list's contents; it is
        /// also the value Pack writes as the count prefix.
        /// </summary>
        public UInt16 BytesReadCount { get { return (UInt16)BytesRead.Count; } }
        /// <summary>
        /// A replacement list must have the same MinimumEntries and MaximumEntries as the current
        /// one, so the bounds set by the parameterless constructor hold for the life of the object.
        /// </summary>
        public BoundedList<Byte> BytesRead { get { return bytesRead; } set { if (null == value) { throw new ArgumentNullException(); } if (value.MinimumEntries != bytesRead.MinimumEntries || value.MaximumEntries != bytesRead.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); } bytesRead = value; } }
        /// <summary>
        /// The classifier is fixed at Read. Assigning Read is accepted but does nothing, and any
        /// other value throws, which keeps the subtype and its Action in step.
        /// </summary>
        public override OltI2CActionType Action { get { return base.Action; } set { if (OltI2CActionType.Read != value) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from Read"); } } }
        /// <summary>
        /// Two reads are equal only if the base comparison passes, BytesToRead matches and the
        /// lists hold equal entries via EntriesEqual, so two different list instances with the same
        /// bytes compare equal.
        /// </summary>
        public bool Equals(OltI2CActionSetRead other) {
            if (null == other) {
                return false;
            }
            if (base.Equals(other)) {
                if (BytesToRead.Equals(other.BytesToRead)) {
                    if (BytesRead.EntriesEqual(other.BytesRead)) {
                        return true;
                    }
                }
            }
            return false;
        }
        public override bool Equals(OltI2CActionSetBase other) {
            // Because the class is sealed, this type test admits only OltI2CActionSetRead
            // instances; a write or unknown action with identical base fields is never equal.
            if (null != other && typeof(OltI2CActionSetRead).IsAssignableFrom(other.GetType())) {
                return Equals((OltI2CActionSetRead)other);
            } else {
                return false;
            }
        }
        /// <summary>
        /// With BytesToRead 4 and three bytes read, this appends 4 as UInt16, 3 as UInt16, then the
        /// three bytes, which is seven bytes after the base part.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
            writer.Write(BytesToRead);
            writer.Write(BytesReadCount);
            for (Int32 i = 0; i < BytesRead.Count; i++) {
                writer.Write(BytesRead[i]);
            }
        }
        public OltI2CActionSetRead CloneSpecific()
        {
            OltI2CActionSetRead copy = new OltI2CActionSetRead();

            copy.DeviceAddress = DeviceAddress;
            copy.RegAddress = RegAddress;
            copy.BytesToRead = BytesToRead;
            // Assigns through the BytesRead setter, so the cloned list must keep the bounds of a
            // freshly constructed instance or the setter throws.
            copy.BytesRead = BytesRead.Clone();

            return copy;
        }
        /// <summary>
        /// Counts only the read-specific part: 2 for BytesToRead, 2 for the count prefix, plus one
        /// per byte. For three bytes read that gives 7, matching Pack.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            length += 2;
            length += 2;
            length += BytesRead.Count;
            return length;
        }
        /// <summary>
        /// Reads in the same order Pack writes. The list is cleared first so no entries from an
        /// earlier value survive, then bytes are read until the list reaches the prefix count. A
        /// stream that ends early makes ReadByte throw partway through.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            BytesToRead = reader.ReadUInt16();
            UInt16 BytesReadCountLength = reader.ReadUInt16();

            BytesRead.Clear();
            while (BytesRead.Count < BytesReadCountLength) {
                Byte item = reader.ReadByte();

                BytesRead.Add(item);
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
    /// Publishes the read action's metadata and field accessors. LengthFieldInfo is null because
    /// the structure has no length field of its own.
    /// </summary>
    internal sealed class OltI2CActionSetReadDescriptor : StructureDescriptor<OltI2CActionSetRead>
    {
        public override String ShortName { get { return "OltI2CActionSetRead"; } }
        public override String LongName { get { return "OLT I2 C Action Set Read"; } }
        public override String Description { get { return "A single I2C read operation"; } }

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
        /// Lists the fields in wire order after the base part. Reordering them would make the
        /// descriptor disagree with Pack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                new BytesToReadFieldDescriptor(),
                new BytesReadCountFieldDescriptor(),
                new BytesReadFieldDescriptor(),
            };
        }

		#region Fields

        /// <summary>
        /// Get and set BytesToRead on a parent object. Both throw ArgumentNullException for a null
        /// parent and ArgumentException for any other type.
        /// </summary>
        private sealed class BytesToReadFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName { get { return "BytesToRead"; } }
            public override String LongName { get { return "Bytes To Read"; } }
            public override String Description { get { return "Number of bytes to read (read request only)"; } }

            public override UInt16 GetValue(Object parent) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltI2CActionSetRead).IsAssignableFrom(parent.GetType())) { return ((OltI2CActionSetRead)parent).BytesToRead; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
            public override void SetValue(Object parent, UInt16 value) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltI2CActionSetRead).IsAssignableFrom(parent.GetType())) { ((OltI2CActionSetRead)parent).BytesToRead = value; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }

        private sealed class BytesReadCountFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName { get { return "BytesReadCount"; } }
            public override String LongName { get { return "Bytes Read Count"; } }
            public override String Description { get { return "Number of elements in Bytes Read"; } }

            /// <summary>
            /// Read-only because the value is always the current list count; it changes only by
            /// editing BytesRead.
            /// </summary>
            public override Boolean CanSetValue { get { return false; } }
            public override UInt16 GetValue(Object parent) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltI2CActionSetRead).IsAssignableFrom(parent.GetType())) { return ((OltI2CActionSetRead)parent).BytesReadCount; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }

        private sealed class BytesReadFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            public override String ShortName { get { return "BytesRead"; } }
            public override String LongName { get { return "Bytes Read"; } }
            public override String Description { get { return "A list of bytes read from the device (read response only)"; } }

            /// <summary>
            /// Builds a new ListFieldInfo on each call, passing a fresh instance of this same field
            /// descriptor.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<Byte>(null, null, new BytesReadFieldDescriptor(), null); }
            public override BoundedList<Byte> GetValue(Object parent) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltI2CActionSetRead).IsAssignableFrom(parent.GetType())) { return ((OltI2CActionSetRead)parent).BytesRead; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
            /// <summary>
            /// Goes through the BytesRead property, so a list with different bounds is rejected
            /// there, not here.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<Byte> value) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltI2CActionSetRead).IsAssignableFrom(parent.GetType())) { ((OltI2CActionSetRead)parent).BytesRead = value; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }

        #endregion
    }

    #endregion
}
