/*
 * Holds a management object whose body is kept as raw bytes instead of named fields. The base
 * class handles the shared header and Leaf, and this class adds the body after it:
 * GetSpecificByteLength counts it, Pack writes it and UnpackClassifiedFields reads it. Whether the
 * body exists is decided by HasUnknown from the base's lengthCache, so packing, length, unpacking
 * and equality all switch on the same test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;

//This file was automatically generated.

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO Management Object Unknown
    /// </summary>
    public class TelbezoManagementObjectUnknown : TelbezoManagementObjectBase, IEquatable<TelbezoManagementObjectUnknown>
    {
        #region Values

        /// <summary>
        /// Unknown
        /// </summary>
        BoundedList<byte> unknown;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoManagementObjectUnknown"/> class.
        /// </summary>
        public TelbezoManagementObjectUnknown()
        {
            // The list is built without bounds arguments, and the Unknown setter demands that any
            // replacement carries the same MinimumEntries and MaximumEntries as this one.
            unknown = new BoundedList<byte>();

            base.Leaf = default(TelbezoLeafManagementObject);
        }
    
        public TelbezoManagementObjectUnknown(IEnumerable<byte> unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

        public TelbezoManagementObjectUnknown(params byte[] unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

            /// <summary>
        /// Gets or sets the Unknown
        /// </summary>
        public BoundedList<byte> Unknown
        {
            get
            {
                return unknown;
            }
            set
            {
                // Assigning the list already held is a no-op and raises no PropertyChanged. A null
                // value throws, and so does a list with different bounds.
                if (ReferenceEquals(value, Unknown))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (value.MinimumEntries != this.unknown.MinimumEntries
                    || value.MaximumEntries != this.unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        public bool HasUnknown
        {
            get
            {
                // True only while lengthCache is below 128. For example, a lengthCache of 127
                // gives true, while 128 or more gives false; then Pack writes nothing and
                // unpacking skips the body.
                if (lengthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Determines if the given object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with.</param>
        /// <returns>true if the two objects are equal; otherwise, false.</returns>
        public bool Equals(TelbezoManagementObjectUnknown other)
        {
            if (other == null)
            {
                return false;
            }

            // HasUnknown is compared too, so two objects with equal bytes but lengthCache values
            // on opposite sides of 128 are not equal.
            if (base.Equals(other)
                && this.Unknown.EntriesEqual(other.Unknown)
                && this.HasUnknown == other.HasUnknown)
            {
                return true;
            }

            return false;
        }

        public override bool Equals(TelbezoManagementObjectBase other)
        {
            return other != null && typeof(TelbezoManagementObjectUnknown).IsAssignableFrom(other.GetType()) && Equals((TelbezoManagementObjectUnknown)other);
        }
    
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            if (HasUnknown)
            {
                for (int i = 0; i < Unknown.Count; i++)
                {
                    writer.Write(Unknown[i]);
                }
            }
        }

        /// <summary>
        /// Clones this object as the specific type.
        /// </summary>
        public TelbezoManagementObjectUnknown CloneSpecific()
        {
            TelbezoManagementObjectUnknown result = new TelbezoManagementObjectUnknown();
            // Unknown, Leaf and lengthCache are copied; the clone keeps its own default
            // unparsedBytes.
            result.Unknown = this.Unknown.Clone();
            result.Leaf = this.Leaf;
            // Copying lengthCache keeps HasUnknown on the clone the same as on the source.
            result.lengthCache = this.lengthCache;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            if (HasUnknown)
            {
                // This has to equal the bytes Pack writes after the base: Unknown.Count when
                // HasUnknown holds, otherwise 0. For example, five stored bytes give 5.
                length += Unknown.Count;
            }
            return length;
        }
        
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (HasUnknown)
                {
                    Unknown.Clear();
                    // This consumes all bytes left in the reader's underlying stream rather than a
                    // counted amount, and Position and Length need a seekable stream.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        byte item;
                        item = reader.ReadByte();
                        Unknown.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure here, including a read error, is replaced by a
                // MessageUnpackException naming Unknown, and the original exception is dropped.
                throw new MessageUnpackException("Unknown");
            }
            // After the loop has run, the stream is at its end and this captures nothing. When
            // HasUnknown is false, it captures every remaining byte as unparsedBytes.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
