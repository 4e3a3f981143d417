/*
 * Represents the End branch of a TELBEZO variable descriptor, carrying only a raw byte list after
 * whatever the base class packs. The branch is fixed to End: the constructor stores it on the
 * base, and the overriding setter rejects any other value. Packing writes the base part and then
 * the bytes. Unpacking of the branch-specific part takes every byte remaining in the reader's
 * stream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework; 

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoVarDescriptorEnd
            :
                TelbezoVarDescriptorBase,
                IEquatable<TelbezoVarDescriptorEnd>
    {
        public TelbezoVarDescriptorEnd()
            : base()
        {
            unknown = new BoundedList<byte>();
            // Assigned through base.Branch because this class's override of the setter does not
            // store values; it only validates them.
            base.Branch = TelbezoBranch.End;
        }

        public TelbezoVarDescriptorEnd(IEnumerable<byte> unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

        public TelbezoVarDescriptorEnd(params byte[] unknown)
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
                if (value.MinimumEntries != unknown.MinimumEntries || value.MaximumEntries != unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        public override TelbezoBranch Branch
        {
            get
            {
                return base.Branch;

            }
            set
            {
                // Setting End again does nothing; any other branch throws
                // MessageFrameworkOperationException.
                if (value != TelbezoBranch.End)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
                }
            }
        }

        public bool Equals(TelbezoVarDescriptorEnd other)
        {
            if (other == null)
            {
                return false;
            }
            // The base comparison runs first, then the byte lists are compared entry by entry.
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

        public override bool Equals(TelbezoVarDescriptorBase other)
        {
            if (other == null)
            {
                return false;
            }
            // An object whose type is this class or derives from it is compared field by field;
            // any other descriptor type returns false.
            if (!typeof(TelbezoVarDescriptorEnd).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
            return Equals((TelbezoVarDescriptorEnd)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for (int i = 0; i < Unknown.Count; i++)
            {
                writer.Write(Unknown[i]);
            }
        }

        public TelbezoVarDescriptorEnd CloneSpecific()
        {
            // The new object gets End from its constructor, so only Unknown needs copying.
            TelbezoVarDescriptorEnd ret = new TelbezoVarDescriptorEnd();
            ret.Unknown = Unknown.Clone();
            return ret;
        }

        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            // Each stored byte adds one to the length; for example, three bytes give 3.
            ret += Unknown.Count;
            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                Unknown.Clear();
                // Reads until the stream's Position reaches its Length, so the number of bytes
                // taken depends on where the caller's stream ends. Any failure is reported as a
                // MessageUnpackException naming Unknown.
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
