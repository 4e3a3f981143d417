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
    /// Telbezo multicast vlan prov unknown
    /// </summary>
    [Serializable()]
    public class TelbezoMulticastVlanProvUnknown : TelbezoMulticastVlanProv, IEquatable<TelbezoMulticastVlanProvUnknown>
    {
        BoundedList<byte> unknown;
    
        /// <summary>
        /// Initializes a new TelbezoMulticastVlanProvUnknown with the following defaults:
        ///     Operation: Delete
        /// </summary>
        public TelbezoMulticastVlanProvUnknown()
            : base()
        {
            unknown = new BoundedList<byte>();
            // Operation is set through base; Delete is the default for this catch-all type.
            base.Operation = TelbezoMulticastVlanOperation.Delete;
        }

        /// <summary>
        /// Initializes a new TelbezoMulticastVlanProvUnknown with the specified values
        /// </summary>
        /// <param name="unknown">The values to use for Unknown</param>
        public TelbezoMulticastVlanProvUnknown(IEnumerable<byte> unknown)
                    : this()
        {
            // Bytes are appended to the empty list made by this(), so the constructor's bounds
            // still apply.
            Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Initializes a new TelbezoMulticastVlanProvUnknown with the specified values
        /// </summary>
        public TelbezoMulticastVlanProvUnknown(params byte[] unknown)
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
                // list's limits cannot be changed by assignment.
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
        /// Test if two TelbezoMulticastVlanProvUnknowns are equal
        /// </summary>
        /// <param name="other">The TelbezoMulticastVlanProvUnknown to compare</param>
        /// <returns>True if the objects are equal</returns>
        public bool Equals(TelbezoMulticastVlanProvUnknown other)
        {
            if ((object)other == null)
            {
                return false;
            }
    
            // Base fields, including the operation, must match as well as the byte contents.
            return base.Equals(other)
                   &&
                   Unknown.EntriesEqual(other.Unknown);
        }
    
        /// <summary>
        /// Test if two TelbezoMulticastVlanProvs are equal
        /// </summary>
        /// <param name="other">The TelbezoMulticastVlanProv to compare</param>
        /// <returns>True if the objects are equal</returns>
        public override bool Equals(TelbezoMulticastVlanProv other)
        {
            // Only a TelbezoMulticastVlanProvUnknown or a subclass can be equal to this instance.
            if((object)other == null || !typeof(TelbezoMulticastVlanProvUnknown).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
    
            return Equals((TelbezoMulticastVlanProvUnknown)other);
        }
    
        /// <summary>
        /// Pack the structure into a sequence of bytes using the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            // The bytes are written raw after the base fields with no length prefix; the reader
            // relies on the end of the stream to find where they stop.
            for (var i = 0; i < Unknown.Count; ++i)
            {
                writer.Write(Unknown[i]);
            }
        }
    
        /// <summary>
        /// Create a copy-by-value of a TelbezoMulticastVlanProvUnknown object.
        /// </summary>
        /// <returns>A copy-by-value of a TelbezoMulticastVlanProvUnknown object</returns>
        public TelbezoMulticastVlanProvUnknown CloneSpecific()
        {
            TelbezoMulticastVlanProvUnknown copy = new TelbezoMulticastVlanProvUnknown();

            // The list is cloned so edits to the copy never reach the source; the clone's bounds
            // match, which the setter requires.
            copy.Unknown = Unknown.Clone();
            copy.Operation = Operation;

            return copy;
        }

        /// <summary>
        /// The length in bytes for classified fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;

            // One byte per entry, so for example three stored bytes add three to the length.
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
                // Cleared first so that a reused instance does not keep bytes from an earlier
                // unpack.
                Unknown.Clear();
                // Consumes every remaining byte of the stream, so nothing may be placed after this
                // structure in the same buffer.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var item = reader.ReadByte();
                    Unknown.Add(item);
                }
            }
            catch(Exception)
            {
                // Any read or add failure is reported as "Unknown", with no inner failure path.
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

    internal class TelbezoMulticastVlanProvUnknownDescriptor : StructureDescriptor<TelbezoMulticastVlanProvUnknown>
    {
        public TelbezoMulticastVlanProvUnknownDescriptor()
            : base("TelbezoMulticastVlanProvUnknown",
                   "TELBEZO Multicast VLAN Prov Unknown",
                   "",
                   Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoMulticastVlanProvUnknown_UnknownFieldDescriptor()
            };
        }
    }

    internal class TelbezoMulticastVlanProvUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoMulticastVlanProvUnknown>
    {
        public TelbezoMulticastVlanProvUnknown_UnknownFieldDescriptor()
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

        public override BoundedList<byte> GetValue(TelbezoMulticastVlanProvUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoMulticastVlanProvUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
}
