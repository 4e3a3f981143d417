/*
 * Holds a TELBEZO churning provision block whose type-specific part is kept as raw bytes, so a
 * block can be compared, copied and packed again without interpreting its contents. Pack writes
 * the base part and then every byte of Unknown in order. UnpackClassifiedFields reads every byte
 * left in the stream into the same list, so this block has to be the last data in the reader it is
 * given. The descriptor classes expose the Unknown list as the structure's one field, for generic
 * get and set by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    //==========================================================================
    // Custom Types
    //==========================================================================
    #region Structures
    /// <summary>
    /// Container for unknown/unclassified TELBEZO churning provision block
    /// </summary>
    public class TelbezoChurningProvUnknown : TelbezoChurningProvBase, IEquatable<TelbezoChurningProvUnknown>
    {
        // Field storage vars
        private BoundedList<byte> unknown;

        //----------------------------------------------------------------------
        // Constructors
        public TelbezoChurningProvUnknown()
        {
            // Initialize lists and sub-structures
            this.unknown = new BoundedList<byte>();
            // The constructors that take bytes chain here, so Code starts as NewKeyRequest for
            // every instance this class creates. CloneSpecific relies on this default rather than
            // copying Code.
            Code = TelbezoChurningOpCode.NewKeyRequest;
        }

        /// <summary>
        /// Create a TelbezoChurningProvUnknown from the given data
        /// </summary>
        public TelbezoChurningProvUnknown(IEnumerable<byte> unknown)
            : this()
        {
            // Bytes are appended to the list created by the parameterless constructor, so its
            // entry bounds are kept; for example {0x01, 0x02} gives Count 2 and a specific length
            // of 2.
            this.Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Create a TelbezoChurningProvUnknown from the given data
        /// </summary>
        public TelbezoChurningProvUnknown(params byte[] unknown)
            : this()
        {
            // Lets callers write new TelbezoChurningProvUnknown(1, 2, 3); with no arguments the
            // list stays empty and the specific part packs to zero bytes.
            this.Unknown.AddRange(unknown);
        }


        //----------------------------------------------------------------------
        // Fields
        public BoundedList<byte> Unknown
        {
            get { return unknown; }
            set
            {
                // Assigning the current list again returns early, so no PropertyChanged event
                // fires.
                if (value == this.Unknown) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must carry the same minimum and maximum entry counts as the
                // current one, so the bounds set at construction survive every assignment.
                if ((value.MinimumEntries != unknown.MinimumEntries) || (value.MaximumEntries != unknown.MaximumEntries))
                { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

                this.unknown = value;
                // Only replacing the list notifies listeners; Add, Clear or AddRange called on the
                // list itself raise nothing from this class.
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }


        //----------------------------------------------------------------------
        // Comparison
        public bool Equals(TelbezoChurningProvUnknown other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // Base fields are compared first, then the byte lists entry by entry rather than by
            // reference.
            return (base.Equals(other)
                && this.Unknown.EntriesEqual(other.Unknown));
        }

        /// <summary>
        /// Overrides the base-typed comparison so that callers holding a TelbezoChurningProvBase
        /// reach the content comparison above.
        /// </summary>
        public override bool Equals(TelbezoChurningProvBase other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // Instances of TelbezoChurningProvUnknown or a subclass compare by content; any other
            // block type is never equal, even with identical bytes.
            if (typeof(TelbezoChurningProvUnknown).IsAssignableFrom(other.GetType())) { return Equals((TelbezoChurningProvUnknown)other); }
            else { return false; }
        }


        //----------------------------------------------------------------------
        // Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The bytes follow the base part with no length prefix, so a reader can find the end
            // of this block only at the end of the stream.
            for (int i = 0; i < Unknown.Count; i++) { writer.Write(Unknown[i]); }
        }

        /// <summary>
        /// Only Unknown is taken from this instance; it is assigned through the setter, so the
        /// cloned list must match the bounds of the new instance's list.
        /// </summary>
        public TelbezoChurningProvUnknown CloneSpecific()
        {
            TelbezoChurningProvUnknown newStructure = new TelbezoChurningProvUnknown();
            newStructure.Unknown = this.Unknown.Clone();
            return newStructure;
        }

        /// <summary>
        /// Get the length in bytes of this instance's type-specific data
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // One byte per list entry, matching what Pack writes after the base part; for example
            // 5 entries give 5.
            length += Unknown.Count;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Any exception in this block, including one from adding to the bounded list, is
            // replaced by a MessageUnpackException naming Unknown, and the original exception is
            // not attached.
            try
            {
                // Clearing first makes the list hold only the bytes read now; if a read fails
                // partway through, the list keeps the bytes read before the failure.
                Unknown.Clear();
                // Reading stops at the end of the underlying stream; an empty remainder leaves the
                // list empty without error.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte item = reader.ReadByte();
                    Unknown.Add(item);
                }
            }
            catch (Exception) { throw new MessageUnpackException("Unknown"); }
        }

        /// <summary>
        /// Returns the same copy as CloneSpecific, typed as object.
        /// </summary>
        public override object Clone() { return CloneSpecific(); }
    }
    #endregion

    //==========================================================================
    // Custom Type Descriptors
    //==========================================================================
    #region Structure Descriptors
    #region TelbezoChurningProvUnknown Descriptors
    /// <summary>
    /// TelbezoChurningProvUnknown structure descriptor
    /// </summary>
    internal class TelbezoChurningProvUnknownDescriptor : StructureDescriptor<TelbezoChurningProvUnknown>
    {
        public TelbezoChurningProvUnknownDescriptor()
            : base("TelbezoChurningProvUnknown", "TELBEZO Churning Prov Unknown", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Generic code that sets Unknown through this descriptor goes through the property
            // setter, so the null and bounds checks apply there too.
            return new IFieldDescriptor[]
            {
                new TelbezoChurningProvUnknown_UnknownFieldDescriptor(),
            };
        }
    }

    #region TelbezoChurningProvUnknown_UnknownFieldDescriptor
    /// <summary>
    /// Descriptor for the TelbezoChurningProvUnknown structure's
    /// Unknown list field.
    /// </summary>
    internal class TelbezoChurningProvUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoChurningProvUnknown>
    {
        public TelbezoChurningProvUnknown_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "") { }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoChurningProvUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoChurningProvUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
    #endregion
    #endregion
    #endregion
}
