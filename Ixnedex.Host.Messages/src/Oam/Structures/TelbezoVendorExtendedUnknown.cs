using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Telbezo vendor extended unknown
    /// </summary>
    [Serializable()]
    public class TelbezoVendorExtendedUnknown : TelbezoVendorExtendedBase, IEquatable<TelbezoVendorExtendedUnknown>
    {
        BoundedList<byte> unknown;
    
        /// <summary>
        /// Initializes a new TelbezoVendorExtendedUnknown with the following defaults:
        ///     Op: 0
        /// </summary>
        public TelbezoVendorExtendedUnknown()
            : base()
        {
            unknown = new BoundedList<byte>();
            // Op is set through base; zero is the default operation for this catch-all type.
            base.Op = 0;
        }

        /// <summary>
        /// Initializes a new TelbezoVendorExtendedUnknown with the specified values
        /// </summary>
        /// <param name="unknown">The values to use for Unknown</param>
        public TelbezoVendorExtendedUnknown(IEnumerable<byte> unknown)
                    : this()
        {
            // Bytes are appended to the empty list made by this(); a null sequence is passed
            // straight to AddRange.
            Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Initializes a new TelbezoVendorExtendedUnknown with the specified values
        /// </summary>
        public TelbezoVendorExtendedUnknown(params byte[] unknown)
                    : this()
        {
            Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Unknown
        /// </summary>
        public BoundedList<byte> Unknown
        {
            get
            {
                return unknown;
            }
            set
            {
                if ((object)value == (object)Unknown)
                {
                    return;
                }
    
                if ((object)value == null)
                {
                    throw new ArgumentNullException();
                }
    
                // A replacement list must have the same entry bounds as the current one, so the
                // limits set at construction cannot be loosened by swapping lists.
                if (value.MinimumEntries != unknown.MinimumEntries ||
                    value.MaximumEntries != unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
    
                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        /// <summary>
        /// Test if two TelbezoVendorExtendedUnknowns are equal
        /// </summary>
        /// <param name="other">The TelbezoVendorExtendedUnknown to compare</param>
        /// <returns>True if the objects are equal</returns>
        public bool Equals(TelbezoVendorExtendedUnknown other)
        {
            if ((object)other == null)
            {
                return false;
            }
    
            // Entries are compared by content, so two separate lists holding the same bytes are
            // equal.
            return base.Equals(other)
                   &&
                   Unknown.EntriesEqual(other.Unknown);
        }
    
        /// <summary>
        /// Test if two TelbezoVendorExtendedBases are equal
        /// </summary>
        /// <param name="other">The TelbezoVendorExtendedBase to compare</param>
        /// <returns>True if the objects are equal</returns>
        public override bool Equals(TelbezoVendorExtendedBase other)
        {
            // Only a TelbezoVendorExtendedUnknown or a subclass can be equal to this instance.
            if((object)other == null || !typeof(TelbezoVendorExtendedUnknown).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
    
            return Equals((TelbezoVendorExtendedUnknown)other);
        }
    
        /// <summary>
        /// Pack the structure into a sequence of bytes using the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            // The raw bytes are written one by one after the base fields with no length prefix;
            // the reader finds the end by reaching the end of the stream.
            for (var i = 0; i < Unknown.Count; ++i)
            {
                writer.Write(Unknown[i]);
            }
        }
    
        /// <summary>
        /// Create a copy-by-value of a TelbezoVendorExtendedUnknown object.
        /// </summary>
        /// <returns>A copy-by-value of a TelbezoVendorExtendedUnknown object</returns>
        public TelbezoVendorExtendedUnknown CloneSpecific()
        {
            TelbezoVendorExtendedUnknown copy = new TelbezoVendorExtendedUnknown();

            // The list is cloned so the copy does not share entries with the source; the clone
            // keeps the same bounds, which the setter requires.
            copy.Unknown = Unknown.Clone();

            return copy;
        }

        /// <summary>
        /// The length in bytes for classified fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;

            // One byte per entry; an empty list adds nothing.
            length += Unknown.Count;

            return length;
        }

        /// <summary>
        /// Unpack the classified fields
        /// </summary>
        /// <param name="reader">The BinaryReader used to read from the stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Extended List
            try
            {
                // Old contents are dropped first so that unpacking into a reused instance does not
                // append to stale bytes.
                Unknown.Clear();
                // Reads everything left in the stream, so this structure must come last in its
                // buffer or it will swallow any bytes that follow.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var item = reader.ReadByte();
                    Unknown.Add(item);
                }
            }
            catch(Exception)
            {
                // Any failure, including a bound on the list being exceeded, is reported as an
                // unpack failure of "Unknown".
                throw new MessageUnpackException("Unknown");
            }
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoVendorExtendedUnknownDescriptor : StructureDescriptor<TelbezoVendorExtendedUnknown>
    {
        public TelbezoVendorExtendedUnknownDescriptor()
            : base("TelbezoVendorExtendedUnknown",
                   "TELBEZO Vendor Extended Unknown",
                   "",
                   Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoVendorExtendedUnknown_UnknownFieldDescriptor()
            };
        }
    }

    internal class TelbezoVendorExtendedUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoVendorExtendedUnknown>
    {
        public TelbezoVendorExtendedUnknown_UnknownFieldDescriptor()
            : base("Unknown",
                   "Unknown",
                   "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Tells the display layer that this field is a list of bytes.
            return new ListFieldInfo<byte>();
        }

        public override BoundedList<byte> GetValue(TelbezoVendorExtendedUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoVendorExtendedUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
}
