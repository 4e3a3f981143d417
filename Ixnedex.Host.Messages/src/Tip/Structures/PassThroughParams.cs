/*
 * Holds the pass-through defaults for tagged and untagged frames, plus a bounded list of override
 * entries. The count field is never stored: OverridesCount is read from the list's length. Pack
 * writes the two defaults, the count and then each entry. Unpack reads the count, clears the list
 * and reads entries until it holds that many. Replacing the list is allowed only when the new list
 * has the same minimum and maximum entry bounds as the current one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class PassThroughParams : PackableNotifyBase, ICustomType, IEquatable<PassThroughParams>
    {
        private PassThroughAction defaultTagged;
        private PassThroughAction defaultNonTagged;
        private BoundedList<PassThroughOverride> overrides;

        /// <summary>
        /// Both defaults start as DropHardware, and the list starts empty. Its bounds become the
        /// ones every replacement list must match.
        /// </summary>
        public PassThroughParams()
        {
            this.defaultTagged = PassThroughAction.DropHardware;
            this.defaultNonTagged = PassThroughAction.DropHardware;
            this.overrides = new BoundedList<PassThroughOverride>();
        }

        /// <summary>
        /// The overrides are appended to the empty list created by this(), so the list keeps its
        /// default bounds.
        /// </summary>
        public PassThroughParams(
            PassThroughAction defaultTagged,
            PassThroughAction defaultNonTagged,
            IEnumerable<PassThroughOverride> overrides)
            : this()
        {
            this.DefaultTagged = defaultTagged;
            this.DefaultNonTagged = defaultNonTagged;
            this.Overrides.AddRange(overrides);
        }

        /// <summary>
        /// This has the same effect as the IEnumerable overload, but lets entries be passed inline.
        /// Passing no entries leaves the list empty.
        /// </summary>
        public PassThroughParams(
            PassThroughAction defaultTagged,
            PassThroughAction defaultNonTagged,
            params PassThroughOverride[] overrides)
            : this()
        {
            this.DefaultTagged = defaultTagged;
            this.DefaultNonTagged = defaultNonTagged;
            this.Overrides.AddRange(overrides);
        }

        public PassThroughAction DefaultTagged
        {
            get
            {
                return this.defaultTagged;
            }
            set
            {
                if (value == DefaultTagged)
                {
                    return;
                }
                this.defaultTagged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultTagged"));
            }
        }

        public PassThroughAction DefaultNonTagged
        {
            get
            {
                return this.defaultNonTagged;
            }
            set
            {
                if (value == DefaultNonTagged)
                {
                    return;
                }
                this.defaultNonTagged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultNonTagged"));
            }
        }

        /// <summary>
        /// The cast keeps only the low 16 bits of the count, so for example 65536 entries would
        /// report 0.
        /// </summary>
        public ushort OverridesCount
        {
            get
            {
                return (ushort)Overrides.Count;
            }
        }

        public BoundedList<PassThroughOverride> Overrides
        {
            get
            {
                return this.overrides;
            }
            // A replacement list is rejected if it is null or if its MinimumEntries or
            // MaximumEntries differ from the current list's bounds. In either case the old list is
            // left in place.
            set
            {
                if (value == Overrides)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != this.overrides.MinimumEntries
                    || value.MaximumEntries != this.overrides.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.overrides = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Overrides"));
            }
        }

        /// <summary>
        /// The lists are compared with EntriesEqual, not by reference.
        /// </summary>
        public bool Equals(PassThroughParams other)
        {
            if (other == null)
            {
                return false;
            }

            return DefaultTagged.Equals(other.DefaultTagged)
                && DefaultNonTagged.Equals(other.DefaultNonTagged)
                && Overrides.EntriesEqual(other.Overrides);
        }

        /// <summary>
        /// The count is written as a ushort right before the entries, in the same order Unpack
        /// reads them.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)DefaultTagged);
            writer.Write((byte)DefaultNonTagged);
            writer.Write(OverridesCount);
            for (int i = 0; i < Overrides.Count; i++)
            {
                Overrides[i].Pack(writer);
            }
        }

        public new PassThroughParams Clone()
        {
            PassThroughParams other = new PassThroughParams();
            other.DefaultTagged = this.DefaultTagged;
            other.DefaultNonTagged = this.DefaultNonTagged;
            // The clone's list goes through the Overrides setter, so it must carry the same bounds
            // as this instance's list.
            other.Overrides = this.Overrides.Clone();
            return other;
        }

        /// <summary>
        /// This counts 4 fixed bytes plus 3 per override. For example, 2 overrides give 1 + 1 + 2 +
        /// 6 = 10 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length++; // DefaultTagged
            length++; // DefaultNonTagged
            length += 2; // OverridesCount
            length += 3 * Overrides.Count; // Overrides
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                DefaultTagged = (PassThroughAction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DefaultTagged");
            }
            try
            {
                DefaultNonTagged = (PassThroughAction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DefaultNonTagged");
            }
            // The count is only used to drive the read loop. OverridesCount is recomputed from the
            // list afterwards.
            ushort overridesCount = 0;
            try
            {
                overridesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OverridesCount");
            }
            try
            {
                // The list is cleared before any entry is read, so a failure partway through
                // leaves the entries read up to that point. A count of 0 leaves the list empty.
                Overrides.Clear();
                while (Overrides.Count < overridesCount)
                {
                    PassThroughOverride value = new PassThroughOverride();
                    value.Unpack(reader);
                    Overrides.Add(value);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Overrides", e.FailurePath);
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
