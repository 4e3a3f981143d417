/*
 * Holds a set of global OLT rules: one flags byte and a bounded list of OltRuleEntry, with the
 * count derived from the list rather than stored. Pack writes the flags, then the count as one
 * byte, then each entry in order. Unpack reads the same layout back and refills the list, and
 * GetByteLength sums the same pieces. Setters raise PropertyChanged only on a change, and Clone
 * installs the copied list through the Rules setter.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltGlobalRuleParams : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OltGlobalRuleParams>
    {
        private OltGlobalRulesFlags flags;
        private BoundedList<OltRuleEntry> rules;

        public OltGlobalRuleParams()
        {
            flags = OltGlobalRulesFlags.None;
            rules = new BoundedList<OltRuleEntry>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so Rules exists before AddRange appends
        /// the supplied entries.
        /// </summary>
        public OltGlobalRuleParams(OltGlobalRulesFlags flags,
            IEnumerable<OltRuleEntry > rules
            ) : this()
        {
            this.Flags = flags;
            this.Rules.AddRange(rules);
        }

        public OltGlobalRuleParams(OltGlobalRulesFlags flags,
            params OltRuleEntry [] rules
            ) : this()
        {
            this.Flags = flags;
            this.Rules.AddRange(rules);
        }

        /// <summary>
        /// Global flags
        /// </summary>
        public OltGlobalRulesFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == Flags) return;

                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        /// <summary>
        /// Number of elements in Rules
        /// </summary>
        public byte RulesCount
        {
            // Derived on each read, so it always reflects the list size. It has no setter, and on
            // the wire it takes a single byte.
            get { return (byte)Rules.Count; }
        }

        /// <summary>
        /// OLT rules
        /// </summary>
        public BoundedList<OltRuleEntry> Rules
        {
            get { return rules; }
            set
            {
                if (value == Rules) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, so swapping lists cannot change the bounds. Clone assigns
                // Rules.Clone() through this check.
                if (value.MinimumEntries != rules.MinimumEntries || value.MaximumEntries != rules.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                rules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }
        public bool Equals(OltGlobalRuleParams other)
        {
            if (other == null) return false;
            // Rules are compared with EntriesEqual rather than by list reference.
            return Flags.Equals(other.Flags) &&
                Rules.EntriesEqual(other.Rules)
                ;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)Flags);
            writer.Write(RulesCount);
            for (int i = 0; i < Rules.Count; i++)
            {
                Rules[i].Pack(writer);
            }
        }

        public OltGlobalRuleParams Clone()
        {
            var clone = new OltGlobalRuleParams();
            clone.Flags = Flags;
            clone.Rules = Rules.Clone();
            return clone;
        }

        public int GetByteLength()
        {
            int len = 0;
            // One byte for Flags and one for the count, then each rule's own length. With no rules
            // the total is 2.
            len += 1;
            len += 1;
            for (int i = 0; i < Rules.Count; i++)
            {
                len += Rules[i].GetByteLength();
            }
            return len;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fields are set as they are read, so a failure later in Unpack leaves Flags
                // already replaced. Any exception here, including reading past the end of the
                // stream, becomes a MessageUnpackException naming Flags.
                Flags = (OltGlobalRulesFlags)reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Flags");
            }

            byte rulesCount = 0;
            try
            { rulesCount = reader.ReadByte(); }
            catch (Exception e)
            {
                throw new MessageUnpackException("RulesCount");
            }
            try
            {
                // The list is cleared before reading, so entries from an earlier unpack are
                // discarded. A count byte of 3 yields three OltRuleEntry objects, unpacked in
                // stream order. Only a MessageUnpackException is rewrapped, with Rules added to
                // its failure path.
                Rules.Clear();
                while (Rules.Count < rulesCount)
                {
                    OltRuleEntry entry = new OltRuleEntry();
                    entry.Unpack(reader);
                    Rules.Add(entry);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Rules", e.FailurePath);
            }
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
