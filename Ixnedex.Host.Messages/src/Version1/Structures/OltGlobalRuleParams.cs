/*
 * Holds a flags byte and a bounded list of rule entries, and converts them to and from binary: one
 * flags byte, one count byte, then each entry's own packed bytes in list order. Pack and Unpack
 * must keep that field order. GetByteLength mirrors it by adding two header bytes to the sum of
 * the entries' lengths. Property setters raise PropertyChanged only when a value changes, and the
 * Rules setter accepts a replacement list only if its minimum and maximum entry bounds match the
 * current list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Structures.OltSysInfoCommon items

    #region OltGlobalRuleParams

    /// <summary>
    /// Global rule parameters
    /// </summary>
    public class OltGlobalRuleParams : MessageFramework.PackableNotifyBase, MessageFramework.ICustomType, IEquatable<OltGlobalRuleParams>
    {
        #region Private fields

        private OltGlobalRulesFlags flags;
        /// <summary>
        /// Never null: the default constructor creates it, and the Rules setter, which rejects
        /// null, is the only way to replace it.
        /// </summary>
        private BoundedList<OltRuleEntry> rules;

        #endregion

        #region Constructors

        public OltGlobalRuleParams()
        {
            this.flags = OltGlobalRulesFlags.None;
            this.rules = new BoundedList<OltRuleEntry>();
        }

        /// <summary>
        /// Chains to the default constructor first so that the list exists, then appends the given
        /// entries to it rather than replacing it.
        /// </summary>
        public OltGlobalRuleParams(OltGlobalRulesFlags flags, IEnumerable<OltRuleEntry> rules)
            : this()
        {
            this.Flags = flags;
            this.Rules.AddRange(rules);
        }

        public OltGlobalRuleParams(OltGlobalRulesFlags flags, params OltRuleEntry[] rules)
            : this()
        {
            this.Flags = flags;
            this.Rules.AddRange(rules);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Global rules flags
        /// </summary>
        public OltGlobalRulesFlags Flags
        {
            get
            {
                return this.flags;
            }

            set
            {
                if (value == this.Flags) return;

                this.flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        /// <summary>
        /// Number of rule entries
        /// </summary>
        public byte RulesCount
        {
            get
            {
                // Cast to a single byte because Pack writes the count as one byte and Unpack reads
                // one byte back.
                return (byte)Rules.Count;
            }
        }

        /// <summary>
        /// Rules
        /// </summary>
        public BoundedList<OltRuleEntry> Rules
        {
            get
            {
                return this.rules;
            }

            set
            {
                if (value == this.Rules) return;
                if (value == null) throw new ArgumentNullException();
                // Bounds are compared against the list currently held, so a replacement must be
                // built with the same minimum and maximum as the list created in the default
                // constructor.
                if ((value.MinimumEntries != this.rules.MinimumEntries) || (value.MaximumEntries != this.rules.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.rules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }

        #endregion

        #region IEquatable<OltGlobalRuleParams> Members

        /// <summary>
        /// Determines whether the specified <see cref="OltGlobalRuleParams"/> is equal to
        /// this instance.
        /// </summary>
        /// <param name="other"><see cref="OltGlobalRuleParams"/> to compare with.</param>
        /// <returns>
        ///   <c>true</c> if objects contain equal data;
        ///   otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(OltGlobalRuleParams other)
        {
            if (other == null) return false;

            // Entries are compared through EntriesEqual, not by comparing the list objects
            // themselves.
            return this.Flags.Equals(other.Flags) &&
                   this.Rules.EntriesEqual(other.Rules);
        }
        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Appends this object in binary representation to the given stream.
        /// </summary>
        /// <param name="writer">Writer to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Flags);
            writer.Write(this.RulesCount);
            // Entries follow the count byte with no separators, so Unpack can only split them
            // apart if each entry consumes exactly its own bytes.
            for (int ent_1 = 0; ent_1 < this.Rules.Count; ++ent_1)
            {
                this.Rules[ent_1].Pack(writer);
            }
        }

        #endregion

        #region ICloneable Members

        public OltGlobalRuleParams Clone()
        {
            var result = new OltGlobalRuleParams();
            result.Flags = this.Flags;
            // Goes through the Rules setter, so the cloned list must report the same entry bounds
            // as the new instance's default list, or the setter throws.
            result.Rules = this.Rules.Clone();

            return result;
        }

        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
        {
            var result = 0;

            result += 1; // IsEnum, Flags
            result += 1; // IsCount
            // For example, three entries reporting 4 bytes each give 2 + 12 = 14.
            for (int ent_2 = 0; ent_2 < this.Rules.Count; ++ent_2)
            {
                result += this.Rules[ent_2].GetByteLength();
            }

            return result;
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Initializes the object from stream.
        /// </summary>
        /// <param name="reader">Reader to read from.</param>
        /// <exception cref="MessageUnpackException">Thrown when stream is missing necessary data, or data is out of bounds.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Flags is assigned before the rest is read, so if a later step throws, the object
                // keeps the new flags and a partly filled list.
                this.Flags = (OltGlobalRulesFlags)reader.ReadByte();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("Flags");
			}

            var rulesCount = 0;
            try
            {
                rulesCount = reader.ReadByte();
            }
			catch (Exception)
			{
		        throw new MessageUnpackException("RulesCount");
			}

            try
            {
                // The old entries are dropped before reading, and a count byte of 0 leaves the
                // list empty.
                this.Rules.Clear();
                while (this.Rules.Count < rulesCount)
                {
                    var unpackedValue = new OltRuleEntry();
                    unpackedValue.Unpack(reader);

                    this.Rules.Add(unpackedValue);
                }
            }
            catch (MessageUnpackException error)
            {
                // Only a MessageUnpackException from an entry is rewrapped, with Rules placed in
                // front of the entry's own failure path. Any other exception from Unpack or Add
                // passes out unchanged.
                throw new MessageUnpackException("Rules", error.FailurePath);
            }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    #endregion

    #endregion
}
