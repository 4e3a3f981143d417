#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Vendor-extended OAM payload kept as raw bytes after the fields handled by the base class.
    /// </summary>
    public class VendorExtendedOamUnknown : VendorExtendedOamBase, IEquatable<VendorExtendedOamUnknown>
    {
        #region Instance Members

        #region Field Backing Fields

        private BoundedList<Byte> unknown;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="VendorExtendedOamUnknown"/> and
        /// initializes all fields to their default values.
        /// </summary>
        public VendorExtendedOamUnknown()
        {
            // The byte list is created with no bounds, so the Unknown setter accepts only lists
            // that are also unbounded.
            unknown = new BoundedList<Byte>();

            // The OUI is set in the default constructor, so every new instance starts with it;
            // a clone then takes the source's OUI.
            Oui = WellKnownOui.Tek;
        }

        /// <summary>
        /// Constructs a new <see cref="VendorExtendedOamUnknown"/>, initializing
        /// all of its fields to the supplied values.
        /// </summary>
        public VendorExtendedOamUnknown(
            IEnumerable<Byte> unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Constructs a new <see cref="VendorExtendedOamUnknown"/>, initializing
        /// all of its fields to the supplied values.
        /// </summary>
        public VendorExtendedOamUnknown(
            params Byte[] unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

        #endregion
        #region Fields

        public BoundedList<Byte> Unknown
        {
			get
			{
				return unknown;
			}

            set
            {
                if (value == Unknown)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != unknown.MinimumEntries ||
                    value.MaximumEntries != unknown.MaximumEntries)
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");

                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }
        #endregion

        #region IEquatable<VendorExtendedOamUnknown> Members

        /// <summary>
        /// Equality based on field-by-field comparison
        /// </summary>
        /// <param name="other">The other class instance</param>
        /// <returns>True if the other class instance's fields all have
        /// values equal to this class instance's respective fields' 
        /// values; False otherwise.</returns>
        public bool Equals(VendorExtendedOamUnknown other)
        {
            if (other == null)
                return false;

            // The base fields are compared first, then the raw bytes in order.
            return base.Equals(other) &&

                Unknown.EntriesEqual(other.Unknown);
        }
        #endregion

        public override bool Equals(VendorExtendedOamBase other)
        {
             // Only instances of this type or a subclass can be equal here; any other
             // VendorExtendedOamBase gives false.
             return other != null &&
                typeof(VendorExtendedOamUnknown).IsAssignableFrom(other.GetType()) &&
                Equals((VendorExtendedOamUnknown)other);
        }

        #region Methods

        /// <summary>
        /// Packs this instance into a stream
        /// </summary>
        /// <param name="writer">The binary writer given access to the underlying
        /// stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // Base header fields are written first and the raw bytes follow with no length prefix,
            // so a reader relies on where the stream ends to find the end of the payload.
            base.Pack(writer);

            for (int _=0, count = Unknown.Count; _<count; _++)
                writer.Write(Unknown[_]);
        }

        /// <summary>
        /// Performs a shallow field-by-field clone of this instance.
        /// </summary>
        /// <returns>A clone of all of this instance's public field values.</returns>
        public VendorExtendedOamUnknown CloneSpecific()
        {
            VendorExtendedOamUnknown clone = new VendorExtendedOamUnknown();

            // The clone gets the source's OUI and its own copy of the byte list.
            clone.Oui = Oui;
            clone.Unknown = Unknown.Clone();

            return clone;
        }

        /// <summary>
        /// Retrieves the number of bytes to encode this
        /// instance.
        /// </summary>
        /// <returns>Number of bytes needed to encode this
        /// instance.</returns>
        protected override Int32 GetSpecificByteLength()
        {
            int byteLength = 0;

            // Each raw byte takes one byte on the wire, so the specific length equals the count;
            // for example, 6 bytes give 6.
            byteLength +=
                Unknown.Count;


            return byteLength;
        }

        /// <summary>
        /// Unpacks the data in the extended part on an OAM
        /// packet into this class instance.
        /// </summary>
        /// <param name="reader">The binary reader giving access
        /// to the underlying stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                Unknown.Clear();

                // Everything left in the stream is taken as payload, so this must be the last
                // thing read and the stream must end at the message boundary.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Byte element = reader.ReadByte();

                    Unknown.Add(element);
                }

            }
            catch (Exception)
            {
                // Any read failure is reported as a failure of the Unknown field.
                throw new MessageUnpackException("Unknown");
            }
        }

        #endregion

        #region ICloneable members

		public override Object Clone()
		{
			return CloneSpecific();
		}

		#endregion


        #endregion
    }

    internal class VendorExtendedOamUnknownDescriptor : StructureDescriptor<VendorExtendedOamUnknown>
    {
        public VendorExtendedOamUnknownDescriptor()
            : base("VendorExtendedOamUnknown",
            "Vendor Extended OAM Unknown",
			"",
			Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new VendorExtendedOamUnknown_UnknownFieldDescriptor(),
            };
        }
    }

    internal class VendorExtendedOamUnknown_UnknownFieldDescriptor :
		FieldDescriptor<BoundedList<Byte>, VendorExtendedOamUnknown>
    {
        public VendorExtendedOamUnknown_UnknownFieldDescriptor()
            : base("Unknown",
                   "Unknown",
			       "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // No bounds are given to the editor, matching the unbounded list.
            return new ListFieldInfo<Byte>(
				null,
				null,
				null,
				null);
        }

        public override BoundedList<Byte> GetValue(VendorExtendedOamUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(VendorExtendedOamUnknown parent, BoundedList<Byte> value)
        {
            parent.Unknown = value;
        }
    }
}
