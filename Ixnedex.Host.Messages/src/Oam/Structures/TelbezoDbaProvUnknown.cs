using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// DBA provisioning payload kept as raw bytes, read to the end of the stream.
    /// </summary>
    public class TelbezoDbaProvUnknown : TelbezoDbaProvBase, IEquatable<TelbezoDbaProvUnknown>
    {
        #region Private Fields

        private BoundedList<byte> unknown;

        #endregion

        #region Public Properties

        /// <summary>
        /// Get or set the Unknown.
        /// </summary>
        public BoundedList<byte> Unknown
        {
            get
            {
                return unknown;
            }
            set
            {
                if (ReferenceEquals(value, Unknown)) return;
                if (value == null) throw new ArgumentNullException();
                // Keeps the replacement within the bounds of the list created in the constructor.
                if (value.MinimumEntries != unknown.MinimumEntries || value.MaximumEntries != unknown.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        #endregion

        #region Instantiation

        /// <summary>
        /// Creates a new instance of the <see cref="TelbezoDbaProvUnknown"/> structure with default settings.
        /// </summary>
        public TelbezoDbaProvUnknown()
        {
            this.unknown = new BoundedList<byte>();
            // Default opcode for a newly built instance is GetRequest.
            base.DbaCode = TelbezoDbaOpCode.GetRequest;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TelbezoDbaProvUnknown"/> class with the provided settings.
        /// </summary>
        public TelbezoDbaProvUnknown(IEnumerable<byte> unknown)
            : this()
        {
            // Adds to the empty list from the default constructor, so the bytes follow the list's
            // own bounds.
            Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TelbezoDbaProvUnknown"/> class with the provided settings.
        /// </summary>
        public TelbezoDbaProvUnknown(params byte[] unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

        #endregion

        #region External Methods

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoDbaProvUnknown"/> is equal to the current instance.
        /// </summary>
        public bool Equals(TelbezoDbaProvUnknown other)
        {
            if (other == null)
                return false;
            if (!base.Equals(other))
                return false;
            if (!this.Unknown.EntriesEqual(other.Unknown))
                return false;
            return true;
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoDbaProvBase"/> is equal to the current instance.
        /// </summary>
        public override bool Equals(TelbezoDbaProvBase other)
        {
            return other != null && typeof(TelbezoDbaProvUnknown).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoDbaProvUnknown)other);
        }

        /// <summary>
        /// Serializes this structure to an OAM frame.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The base header is written first; the raw bytes follow unchanged with no length
            // prefix.
            base.Pack(writer);

            // Pack the data fields
            for (int i = 0; i < Unknown.Count; i++)
                writer.Write(this.Unknown[i]);
        }

        /// <summary>
        /// Creates a copy of this structure.
        /// </summary>
        public TelbezoDbaProvUnknown CloneSpecific()
        {
            // The bytes and the opcode are both copied from this instance.
            TelbezoDbaProvUnknown clone = new TelbezoDbaProvUnknown();
            clone.DbaCode = this.DbaCode;
            clone.Unknown = this.Unknown.Clone();
            return clone;
        }

        /// <summary>
        /// Calculates and returns the byte length of this structure.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // The length is just the byte count; an empty payload adds nothing.
            length += this.Unknown.Count;
            return length;
        }

        /// <summary>
        /// Deserializes the message from an OAM frame.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Unpack the data fields
            // Read the rest of the message
            try
            {
                // Cleared first so that unpacking into a reused instance does not append to old
                // bytes.
                this.Unknown.Clear();
                // Reads until the stream ends, so the caller's stream must stop at this payload's
                // end.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte value = reader.ReadByte();
                    this.Unknown.Add(value);
                }
            }
            catch (Exception ex)
            {
                // Any read failure is reported under the Unknown field name.
                throw new MessageUnpackException("Unknown");
            }
        }

        /// <summary>
        /// Creates a copy of this structure.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
