/*
 * Carries a set of global flags and a list of rule entries, together with a matching descriptor
 * for the message framework. On the wire the flags take one byte, followed by a one-byte rule
 * count and then each rule packed back to back by its own Pack method. Unpack reads in the same
 * order and lets each new OltRuleEntry consume its own bytes from the shared reader. GetByteLength
 * adds the two header bytes to the sum of each rule's own length, so a rule's length and its
 * packing must agree for the total to be right.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  #region Type
    /// <summary>
    /// OLT global rule parameters
    /// </summary>
    public sealed class OltGlobalRuleParams : PackableBase, ICustomType, IBytePackable, ICloneable, IEquatable<OltGlobalRuleParams>
    {
        private OltGlobalRulesFlags flags;
        /// <summary>
        /// Built with the parameterless BoundedList constructor, and the Rules setter accepts only
        /// lists whose bounds equal this one's.
        /// </summary>
        private BoundedList<OltRuleEntry> rules;

        public OltGlobalRuleParams()
        {
            this.flags = OltGlobalRulesFlags.None;
            this.rules = new BoundedList<OltRuleEntry>();
        }

        /// <summary>
        /// Chains to the default constructor and then appends the rules, keeping the existing list
        /// and its bounds.
        /// </summary>
        public OltGlobalRuleParams( OltGlobalRulesFlags flags, IEnumerable<OltRuleEntry> rules )
          : this()
        {
            this.Flags = flags;
            this.Rules.AddRange( rules );
        }

        /// <summary>
        /// Global flags
        /// </summary>
        public OltGlobalRulesFlags Flags
        {
            get { return this.flags; }
            set { this.flags = value; }
        }

        /// <summary>
        /// Rules
        /// </summary>
        public BoundedList<OltRuleEntry> Rules
        {
            get { return this.rules; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.rules.MinimumEntries || value.MaximumEntries != this.rules.MaximumEntries)
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                this.rules = value;
            }
        }

        /// <summary>
        /// Number of elements in Rules
        /// </summary>
        public byte RulesCount
        {
            // Computed from Rules on each read, and written by Pack as the one-byte count prefix.
            get { return (byte)this.Rules.Count; }
        }
      #endregion // Type


      #region Equatable
        /// <summary><see cref="M:System.IEquatable`1.Equals(`0)"/></summary>
        public bool Equals( OltGlobalRuleParams other )
        {
            // The reference null test returns false for a null argument.
            if ((object)other == null)
                return false;

            // Flags are compared by value and the rules through EntriesEqual.
            return this.Flags.Equals( other.Flags ) &&
              this.Rules.EntriesEqual( other.Rules );
        }
      #endregion // Equatable


      #region IPackable
        /// <summary><see cref="M:IPackable.Pack"/></summary>
        public override void Pack( BinaryWriter writer )
        {
            // The unchecked cast writes the flags as a single byte, matching the single ReadByte
            // in Unpack, and it cannot throw even in a checked context.
            writer.Write( unchecked((byte)this.Flags) );
            writer.Write( this.RulesCount );
            // Rules are written consecutively with no separators, so reading them back depends on
            // each rule's own layout.
            for (int i = 0; i < this.Rules.Count; ++i)
                this.Rules[i].Pack( writer );
        }

        /// <summary><see cref="M:IPackable.Clone"/></summary>
        public OltGlobalRuleParams Clone()
        {
            // Rules is replaced with a clone of the list through the setter, so the cloned list
            // must keep the bounds of the new instance's list or the setter throws.
            OltGlobalRuleParams copy = new OltGlobalRuleParams();

            copy.Flags = this.Flags;
            copy.Rules = this.Rules.Clone();

            return copy;
        }

        /// <summary><see cref="M:IPackable.GetByteLength"/></summary>
        public int GetByteLength()
        {
            // Example: the flags and the count give 2 bytes, and two rules whose GetByteLength
            // returns 6 and 9 give a total of 2 + 6 + 9 = 17. An empty list gives 2.
            int length = 0;

            length += sizeof( byte );
            length += sizeof( byte );
            for (int i = 0; i < this.Rules.Count; ++i)
                length += this.Rules[i].GetByteLength();

            return length;
        }

        /// <summary><see cref="M:IPackable.Unpack"/></summary>
        public override void Unpack( BinaryReader reader )
        {
            // Casts the flag byte to the enum without checking which bits are set.
            this.Flags = (OltGlobalRulesFlags)reader.ReadByte();

            byte rulesCount = reader.ReadByte();
            this.Rules.Clear();
            // Each rule is unpacked before the next one is created, so the rule boundaries come
            // only from how many bytes each OltRuleEntry.Unpack reads.
            while (this.Rules.Count < rulesCount)
            {
                OltRuleEntry inner = new OltRuleEntry();
                inner.Unpack( reader );
                this.Rules.Add( inner );
            }
        }
      #endregion // IPackable


      #region ICloneable
        object ICloneable.Clone()
        {
            return this.Clone();
        }
      #endregion // ICloneable
    }


  #region Descriptor
    /// <summary>
    /// Exposes Flags, RulesCount and Rules in the order Pack writes them.
    /// </summary>
    internal sealed class OltGlobalRuleParamsDescriptor : StructureDescriptor<OltGlobalRuleParams>
    {
        public override string ShortName
        {
            get { return "OltGlobalRuleParams"; }
        }

        public override string LongName
        {
            get { return "OLT Global Rule Params"; }
        }

        public override string Description
        {
            get { return "OLT rule parameters"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new FlagsFieldDescriptor(),
                new RulesCountFieldDescriptor(),
                new RulesFieldDescriptor(),
            };
        }

        private class FlagsFieldDescriptor : FieldDescriptor<OltGlobalRulesFlags>
        {
            public override string ShortName
            {
                get { return "Flags"; }
            }

            public override string LongName
            {
                get { return "Flags"; }
            }

            public override string Description
            {
                get { return "Global flags"; }
            }

            public override OltGlobalRulesFlags GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltGlobalRuleParams ).IsAssignableFrom( parent.GetType() ))
                    return ((OltGlobalRuleParams)parent).Flags;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void SetValue( object parent, OltGlobalRulesFlags value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltGlobalRuleParams ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltGlobalRuleParams)parent).Flags = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        private class RulesCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "RulesCount"; }
            }

            public override string LongName
            {
                get { return "Rules Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Rules"; }
            }

            /// <summary>
            /// Read-only because the count follows the length of the Rules list.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltGlobalRuleParams ).IsAssignableFrom( parent.GetType() ))
                    return ((OltGlobalRuleParams)parent).RulesCount;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        private class RulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName
            {
                get { return "Rules"; }
            }

            public override string LongName
            {
                get { return "Rules"; }
            }

            public override string Description
            {
                get { return "OLT rules"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // Passes null where the bandwidth list info passes 2, and builds a new descriptor
                // instance on each call.
                return new ListFieldInfo<OltRuleEntry>(null, null, new RulesFieldDescriptor(), null);
            }

            public override BoundedList<OltRuleEntry> GetValue( object parent )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltGlobalRuleParams ).IsAssignableFrom( parent.GetType() ))
                    return ((OltGlobalRuleParams)parent).Rules;

                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// Assigns through the Rules setter and its bound check.
            /// </summary>
            public override void SetValue( object parent, BoundedList<OltRuleEntry> value )
            {
                if (parent == null)
                    throw new ArgumentNullException( "parent" );
                if (parent != null && typeof( OltGlobalRuleParams ).IsAssignableFrom( parent.GetType() ))
                {
                    ((OltGlobalRuleParams)parent).Rules = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }
    }
  #endregion // Descriptor
}
