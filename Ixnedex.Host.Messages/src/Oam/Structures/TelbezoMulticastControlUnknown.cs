using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Description
    /// <summary>
    /// Unknown Type of TELBEZO Extended Multicast Vlan Control 
    /// </summary>
    #endregion
    public class TelbezoMulticastControlUnknown : TelbezoMulticastControlBase, IEquatable<TelbezoMulticastControlUnknown>
    {
        #region Fields
        /// <summary>
        /// This holds the payload bytes that follow the Action and Type header when the Type is
        /// unrecognised.
        /// </summary>
        private BoundedList<byte> unknown;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for a new TelbezoMulticastControlUnknown
        /// </summary>
        public TelbezoMulticastControlUnknown()
        {
            unknown = new BoundedList<byte>();
            // The Type setter is not overridden in this class, so the classifier stays settable;
            // StaticUnpack and CloneSpecific overwrite this default.
            Type = TelbezoMulticastControlType.GdaMacOnly;
        }

        /// <summary>
        /// Initializing constructor for a new TelbezoMulticastControlUnknown
        /// </summary>
        /// <param name="action">Initial value for Action</param>
        /// <param name="unknown">Initial value for Unknown.  Values in this BoundedList will be copied to this new structure.</param>
        public TelbezoMulticastControlUnknown(TelbezoMulticastControlAction action, IEnumerable<byte> unknown)
            : this()
        {
            this.Action = action;
            // Entries are copied into the list this instance already owns.
            this.Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Initializing constructor for a new TelbezoMulticastControlUnknown
        /// </summary>
        /// <param name="action">Initial value for Action</param>
        /// <param name="unknown">Initial value for Unknown</param>
        public TelbezoMulticastControlUnknown(TelbezoMulticastControlAction action, params byte[] unknown)
            : this()
        {
            this.Action = action;
            this.Unknown.AddRange(unknown);
        }
        #endregion

        #region Common Properties
        /// <summary>
        /// Get/Set Unknown.  Always check the Count property before attempting to read this value.
        /// </summary>
        public BoundedList<byte> Unknown
        {
            get
            {
                return unknown;
            }
            set
            {
                if (value == Unknown)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must keep the existing bounds.
                if (value.MinimumEntries != unknown.MinimumEntries
                    || value.MaximumEntries != unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                unknown = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Unknown"));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tests whether two TelbezoMulticastControlUnknowns are the same
        /// </summary>
        /// <param name="other">TelbezoMulticastControlUnknown being compared to current instance</param>
        /// <returns>True if the TelbezoMulticastControlUnknowns have the same content</returns>
        public bool Equals(TelbezoMulticastControlUnknown other)
        {
            if (other == null)
            {
                return false;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            // Raw bytes are compared in order.
            if (!Unknown.EntriesEqual(other.Unknown))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tests whether two TelbezoMulticastControlBases are the same
        /// </summary>
        /// <param name="other">TelbezoMulticastControlBase being compared to current instance</param>
        /// <returns>True if the TelbezoMulticastControlBases have the same content</returns>
        public override bool Equals(TelbezoMulticastControlBase other)
        {
            // This matches any instance of this class, which lets a base-typed comparison reach
            // the payload check.
            return other != null
                && typeof(TelbezoMulticastControlUnknown).IsAssignableFrom(other.GetType())
                && Equals((TelbezoMulticastControlUnknown)other);
        }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Packs this structure into the provided writer.
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Raw bytes are written back exactly as they were received, after the two header
            // bytes.
            for (int index = 0; index < Unknown.Count; ++index)
            {
                writer.Write(Unknown[index]);
            }
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a deep copy of this TelbezoMulticastControlUnknown
        /// </summary>
        /// <returns>Deep copy of this TelbezoMulticastControlUnknown</returns>
        public TelbezoMulticastControlUnknown CloneSpecific()
        {
            TelbezoMulticastControlUnknown clone = new TelbezoMulticastControlUnknown();
            clone.Action = Action;
            // Type is copied explicitly because it is not fixed in this class; without this line
            // the clone would revert to the default GdaMacOnly.
            clone.Type = Type;
            clone.Unknown = Unknown.Clone();
            return clone;
        }
        #endregion

        /// <summary>
        /// Returns the current length of the variable portion of this structure
        /// </summary>
        /// <returns>Current length of the variable portion of this structure</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // One byte per raw entry.
            length += Unknown.Count;
            return length;
        }

        /// <summary>
        /// Unpacks the classified fields
        /// </summary>
        /// <param name="reader">Reader from which to get the data</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Clearing first makes unpacking again replace the contents rather than append.
                Unknown.Clear();
                // All bytes up to the end of the base stream are consumed, so this must be the
                // last structure in that stream. An empty remainder gives an empty list.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte item = reader.ReadByte();
                    Unknown.Add(item);
                }
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Unknown");
            }
        }

        /// <summary>
        /// Clones the current part of this structure
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoMulticastControlUnknownDescriptor : StructureDescriptor<TelbezoMulticastControlUnknown>
    {
        public TelbezoMulticastControlUnknownDescriptor()
            : base("TelbezoMulticastControlUnknown", "TELBEZO Multicast Control Unknown", "", Categories.Misc, null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoMulticastControlUnknown_UnknownFieldDescriptor()
            };
        }
    }

    internal class TelbezoMulticastControlUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoMulticastControlUnknown>
    {
        public TelbezoMulticastControlUnknown_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "")
        { }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoMulticastControlUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoMulticastControlUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
}
