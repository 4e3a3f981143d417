/*
 * Holds a VLAN provisioning entry whose contents are kept as raw bytes after the base class's
 * data. The constructor sets Mode to Transparent through the inherited property, and this class
 * does not override Mode. Packing writes the bytes as they are, and unpacking takes every byte
 * left in the reader's stream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework; 

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoVlanProvUnknown
            :
                TelbezoVlanProvBase,
                IEquatable<TelbezoVlanProvUnknown>
    {
        public TelbezoVlanProvUnknown()
            : base()
        {
            // Starts as an empty non-null list so the Unknown setter can compare bounds against
            // it.
            unknown = new BoundedList<byte>();
            Mode = TelbezoVlanMode.Transparent;
        }

        public TelbezoVlanProvUnknown(IEnumerable<byte> unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

        public TelbezoVlanProvUnknown(params byte[] unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }


        private BoundedList<byte> unknown;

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
                // A replacement list must keep the current entry limits.
                if (value.MinimumEntries != unknown.MinimumEntries || value.MaximumEntries != unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        public bool Equals(TelbezoVlanProvUnknown other)
        {
            if (other == null)
            {
                return false;
            }
            // Base fields are compared before the raw bytes.
            if (!base.Equals(other))
            {
                return false;
            }
            if (!Unknown.EntriesEqual(other.Unknown))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(TelbezoVlanProvBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Only an instance of this class or a subclass can match; any other provisioning type
            // returns false.
            if (!typeof(TelbezoVlanProvUnknown).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
            return Equals((TelbezoVlanProvUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The base part is written first, then each stored byte unchanged.
            base.Pack(writer);
            for (int i = 0; i < Unknown.Count; i++)
            {
                writer.Write(Unknown[i]);
            }
        }

        /// <summary>
        /// Unknown and Mode are both copied from the source.
        /// </summary>
        public TelbezoVlanProvUnknown CloneSpecific()
        {
            TelbezoVlanProvUnknown ret = new TelbezoVlanProvUnknown();
            ret.Unknown = Unknown.Clone();
            ret.Mode = Mode;
            return ret;
        }

        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            // One byte per stored entry; for example, five stored bytes give 5.
            ret += Unknown.Count;
            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                Unknown.Clear();
                // Reads until Position reaches Length, so the bytes taken depend on where the
                // caller's stream ends. Any failure is reported as a MessageUnpackException naming
                // Unknown.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte listItem = reader.ReadByte();
                    Unknown.Add(listItem);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Unknown");
            }
        }

        public override object Clone() { return CloneSpecific(); }
    }
}
