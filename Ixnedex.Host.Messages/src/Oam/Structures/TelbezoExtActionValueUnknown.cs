/*
 * Holds an extended action value whose content is kept as a raw byte list instead of being parsed
 * into named fields. Unpacking fills the list from every remaining byte of the reader, and packing
 * writes it back after the base data. The byte length and HasUnknown both depend on the width
 * cache: at 128 or more the list is treated as absent and skipped everywhere.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoExtActionValueUnknown : TelbezoExtActionValueBase, IEquatable<TelbezoExtActionValueUnknown>
    {
        /// <summary>
        /// Created without bounds in the constructor; the Unknown setter only accepts replacement
        /// lists whose bounds match this one.
        /// </summary>
        private BoundedList<byte> unknown;

        public TelbezoExtActionValueUnknown()
        {
            unknown = new BoundedList<byte>();
            // Sets the classifier on the base to the enum's default value, matching this type's
            // registration without a Leaf value in the base descriptor.
            base.Leaf = default(TelbezoLeafExtAction);
        }

        public TelbezoExtActionValueUnknown(IEnumerable<byte> unknown) : this()
        {
            Unknown.AddRange(unknown);
        }

        public TelbezoExtActionValueUnknown(params byte[] unknown) : this()
        {
            Unknown.AddRange(unknown);
        }

        public BoundedList<byte> Unknown
        {
            get { return unknown; }
            set
            {
                // Assigning the current list returns early with no PropertyChanged event; null
                // then throws.
                if (value == Unknown)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != unknown.MinimumEntries ||
                    value.MaximumEntries != unknown.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        public bool HasUnknown
        {
            get
            {
                // A width cache of 128 or more marks the content as absent, which removes it from
                // Pack, GetSpecificByteLength and unpacking.
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public bool Equals(TelbezoExtActionValueUnknown other)
        {
            if (other == null)
                return false;
            // HasUnknown is compared as well, so two values with equal bytes are unequal if their
            // width caches fall on opposite sides of 128.
            return base.Equals(other) && Unknown.EntriesEqual(other.Unknown) && HasUnknown == other.HasUnknown;
        }

        public override bool Equals(TelbezoExtActionValueBase other)
        {
            // IsAssignableFrom lets subclasses of this type reach the typed comparison.
            return other != null && typeof (TelbezoExtActionValueUnknown).IsAssignableFrom(other.GetType()) &&
                   Equals((TelbezoExtActionValueUnknown) other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            if (HasUnknown)
                for (var i = 0; i < Unknown.Count; i++)
                    writer.Write(Unknown[i]);
        }

        /// <summary>
        /// The byte list, Leaf and the width cache are copied into the clone.
        /// </summary>
        public TelbezoExtActionValueUnknown CloneSpecific()
        {
            var ret = new TelbezoExtActionValueUnknown();
            ret.Unknown = Unknown.Clone();
            ret.Leaf = Leaf;
            ret.widthCache = widthCache;
            return ret;
        }

        protected override int GetSpecificByteLength()
        {
            var answer = 0;
            if (HasUnknown)
                answer += Unknown.Count;
            return answer;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (HasUnknown)
                {
                    // Clearing first makes unpacking replace earlier content rather than append to
                    // it; every byte up to the stream's end is then taken.
                    Unknown.Clear();
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        var b = reader.ReadByte();
                        Unknown.Add(b);
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Unknown");
            }
            // When HasUnknown was true the loop has already drained the stream, so this stores an
            // empty collection; otherwise all remaining bytes land here.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
