namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;

    /// <summary>Accessor/Mutator class</summary>
    public class TekActionValueAddRule : TekActionValueBase, IEquatable<TekActionValueAddRule>
    {
        /// <summary>
        /// Rules starts empty with the default bounds; the Rules setter only accepts replacement
        /// lists whose MinimumEntries and MaximumEntries match these.
        /// </summary>
        BoundedList<TekOnuRule> rules;

        /// <summary>Initializes a new instance of the TekActionValueAddRule class.</summary>
        public TekActionValueAddRule()
        {
            this.rules = new BoundedList<TekOnuRule>();
            // The classifier is set through the base property because the override of Leaf below
            // refuses writes and would not store the value.
            base.Leaf = TekLeafAction.AddRule;
        }

        /// <summary>Initializes a new instance of the TekActionValueAddRule class using the specified values.</summary>
        /// <param name="rules">The Rules property value to set on this message.</param>
        public TekActionValueAddRule(IEnumerable<TekOnuRule> rules) : this() { this.Rules.AddRange(rules); }
        /// <summary>Initializes a new instance of the TekActionValueAddRule class using the specified values.</summary>
        /// <param name="rules">The Rules property value to set on this message.</param>
        public TekActionValueAddRule(params TekOnuRule[] rules) : this() { this.Rules.AddRange(rules); }
        
        /// <summary>Gets or sets the Rules property value for this instance.</summary>
        /// <exception cref="ArgumentNullException">value was null.</exception>
        /// <exception cref="ArgumentException">MinimumEntries and MaximumEntries do not match the current value.</exception>
        public BoundedList<TekOnuRule> Rules
        {
            get { return this.rules; }
            set
            {
                // Assigning the same list instance is a no-op and raises no PropertyChanged event.
                if (value == this.Rules)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                // Bounds must match so a swapped-in list cannot loosen or tighten the limits the
                // message was built with.
                if (value.MinimumEntries != this.rules.MinimumEntries || value.MaximumEntries != this.rules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.rules = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }
        
        /// <summary>Gets a boolean indicating whether or not this message has a value for the Rules field.</summary>
        public bool HasRules { get { return this.widthCache < 128; } }
        
        /// <summary>Gets or sets the Leaf property value for this instance.</summary>
        /// <remarks>This only allows values of AddRule and will throw an exception for all other values.</remarks>
        public override TekLeafAction Leaf { 
            get { return base.Leaf; } 
            set { 
                // Any other value throws, and AddRule itself is accepted but not stored, since the
                // base already holds it from the constructor.
                if (value != TekLeafAction.AddRule)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AddRule");
            } 
        }
        
        /// <summary>Indicates whether this instance is equal to the specified TekActionValueAddRule object.</summary>
        /// <param name="other">An TekActionValueAddRule object to compare to this instance.</param>
        /// <returns>true if other is equal to this instance; false otherwise.</returns>
        public bool Equals(TekActionValueAddRule other)
        {
            if (other == null)
                return false;
            
            // HasRules is compared as well as the entries, so two empty rule lists still differ
            // when only one of them is marked as present.
            return base.Equals(other) &&  Rules.EntriesEqual(other.Rules) && HasRules == other.HasRules;
        }
        
        /// <summary>Compares this object to another one to see if they contain the same values in all mutable fields.</summary>
        /// <param name="other">Object to compare with.</param>
        /// <returns>True if both messages have the same field values, false if not.</returns>
        public override bool Equals(TekActionValueBase other) { return other != null && typeof(TekActionValueAddRule).IsAssignableFrom(other.GetType()) && Equals((TekActionValueAddRule)other); }
        
        /// <summary>Packs this message into the specified binary writer.</summary>
        /// <param name="writer">Binary writer to pack this message into.</param>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);

            // When HasRules is false nothing follows the base header, which matches
            // GetSpecificByteLength returning zero.
            if (HasRules)
                for (int i = 0; i < Rules.Count; i++) Rules[i].Pack(writer);
        }

        /// <summary>Clones the object preserving known type.</summary>
        /// <returns>A clone of the object.</returns>
        public TekActionValueAddRule CloneSpecific()
        {
            TekActionValueAddRule result = new TekActionValueAddRule();
            // The list is cloned so the copy and the original do not share rule entries; HasRules
            // is not copied here.
            result.Rules = this.Rules.Clone();
            
            return result;
        }
        
        /// <summary>Gets the length in bytes of the specific data in this instance without overhead (lengths, ids, etc...).</summary>
        /// <returns>The length in bytes of all the specific data in this instance minus overhead.</returns>
        protected override int GetSpecificByteLength()
        {
            int result = 0;

            // The size is the sum of each rule's own byte length, so rules of different sizes are
            // counted correctly.
            if (HasRules)
                for (int i = 0; i < Rules.Count; i++) result += Rules[i].GetByteLength();
            
            return result;
        }
        
        /// <summary>Unpacks the variable part of the fields in this structure from the specified byte array.</summary>
        /// <param name="reader">The reader containing the data to unpack.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try {
                // Rules are read until the stream ends, so this structure must be the last thing
                // in the bounded stream it is given.
                if (HasRules) {
                    // Clearing first means unpacking into a reused instance replaces its rules
                    // instead of appending to them.
                    Rules.Clear();
                    while (reader.BaseStream.Position < reader.BaseStream.Length) {
                        TekOnuRule temp = new TekOnuRule();
                        temp.Unpack(reader);
                        Rules.Add(temp);
                    }
                }
            } catch(MessageUnpackException e) { throw new MessageUnpackException("Rules", e.FailurePath); }

            // Whatever the rule loop did not consume, or the whole remainder when HasRules is
            // false, is kept as unparsed bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        /// <summary>Gets the message clone typeless.</summary>
        /// <returns>The message as an object.</returns>
        public override object Clone() { return this.CloneSpecific(); }
    }
}
