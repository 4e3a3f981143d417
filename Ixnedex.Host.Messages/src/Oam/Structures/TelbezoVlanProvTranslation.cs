namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;

    /// <summary>Accessor/Mutator class</summary>
    public class TelbezoVlanProvTranslation : TelbezoVlanProvBase, IEquatable<TelbezoVlanProvTranslation>
    {
        TelbezoVlanElement defaultVlan;
        BoundedList<TelbezoVlanTranslation> translations;

        /// <summary>Initializes a new instance of the TelbezoVlanProvTranslation class.</summary>
        public TelbezoVlanProvTranslation()
        {
            // Both fields start non-null, which Equals, Pack and GetSpecificByteLength rely on
            // because they never test for null.
            this.defaultVlan = new TelbezoVlanElement();
            this.translations = new BoundedList<TelbezoVlanTranslation>();
            // The classifier is set through the base property because the override of Mode below
            // refuses writes and would not store the value.
            base.Mode = TelbezoVlanMode.Translation;
        }

        /// <summary>Initializes a new instance of the TelbezoVlanProvTranslation class using the specified values.</summary>
        /// <param name="defaultVlan">The DefaultVlan property value to set on this message.</param>
        /// <param name="translations">The Translations property value to set on this message.</param>
        public TelbezoVlanProvTranslation(TelbezoVlanElement defaultVlan, IEnumerable<TelbezoVlanTranslation> translations) : this() { this.DefaultVlan = defaultVlan; this.Translations.AddRange(translations); }
        /// <summary>Initializes a new instance of the TelbezoVlanProvTranslation class using the specified values.</summary>
        /// <param name="defaultVlan">The DefaultVlan property value to set on this message.</param>
        /// <param name="translations">The Translations property value to set on this message.</param>
        public TelbezoVlanProvTranslation(TelbezoVlanElement defaultVlan, params TelbezoVlanTranslation[] translations) : this() { this.DefaultVlan = defaultVlan; this.Translations.AddRange(translations); }
        
        /// <summary>Gets or sets the DefaultVlan property value for this instance.</summary>
        /// <exception cref="ArgumentNullException">value was null.</exception>
        public TelbezoVlanElement DefaultVlan
        {
            get { return this.defaultVlan; }
            set
            {
                // Assigning the same instance is a no-op and raises no PropertyChanged event.
                if (value == this.DefaultVlan)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                this.defaultVlan = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DefaultVlan"));
            }
        }
        
        /// <summary>Gets or sets the Translations property value for this instance.</summary>
        /// <exception cref="ArgumentNullException">value was null.</exception>
        /// <exception cref="ArgumentException">MinimumEntries and MaximumEntries do not match the current value.</exception>
        public BoundedList<TelbezoVlanTranslation> Translations
        {
            get { return this.translations; }
            set
            {
                if (value == this.Translations)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                // Bounds must match so replacing the list cannot change the entry limits the
                // message was built with.
                if (value.MinimumEntries != this.translations.MinimumEntries || value.MaximumEntries != this.translations.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.translations = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Translations"));
            }
        }
        
        /// <summary>Gets or sets the Mode property value for this instance.</summary>
        /// <remarks>This only allows values of Translation and will throw an exception for all other values.</remarks>
        public override TelbezoVlanMode Mode { 
            get { return base.Mode; } 
            set { 
                // Any other value throws, and Translation itself is accepted but not stored, since
                // the base already holds it.
                if (value != TelbezoVlanMode.Translation)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Translation");
            } 
        }
        
        /// <summary>Indicates whether this instance is equal to the specified TelbezoVlanProvTranslation object.</summary>
        /// <param name="other">An TelbezoVlanProvTranslation object to compare to this instance.</param>
        /// <returns>true if other is equal to this instance; false otherwise.</returns>
        public bool Equals(TelbezoVlanProvTranslation other)
        {
            if (other == null)
                return false;
            
            // Translations are compared entry by entry, so the same translations in a different
            // order are not equal.
            return base.Equals(other) &&  DefaultVlan.Equals(other.DefaultVlan) && Translations.EntriesEqual(other.Translations);
        }
        
        /// <summary>Compares this object to another one to see if they contain the same values in all mutable fields.</summary>
        /// <param name="other">Object to compare with.</param>
        /// <returns>True if both messages have the same field values, false if not.</returns>
        public override bool Equals(TelbezoVlanProvBase other) { return other != null && typeof(TelbezoVlanProvTranslation).IsAssignableFrom(other.GetType()) && Equals((TelbezoVlanProvTranslation)other); }
        
        /// <summary>Packs this message into the specified binary writer.</summary>
        /// <param name="writer">Binary writer to pack this message into.</param>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);

            // The default VLAN is written before the translations, the same order
            // UnpackClassifiedFields reads them in.
            DefaultVlan.Pack(writer);
            for (int i = 0; i < Translations.Count; i++) Translations[i].Pack(writer);
        }

        /// <summary>Clones the object preserving known type.</summary>
        /// <returns>A clone of the object.</returns>
        public TelbezoVlanProvTranslation CloneSpecific()
        {
            TelbezoVlanProvTranslation result = new TelbezoVlanProvTranslation();
            // Both members are cloned so the copy shares neither the default VLAN nor the
            // translation entries with the original.
            result.DefaultVlan = this.DefaultVlan.Clone();
            result.Translations = this.Translations.Clone();
            
            return result;
        }
        
        /// <summary>Gets the length in bytes of the specific data in this instance without overhead (lengths, ids, etc...).</summary>
        /// <returns>The length in bytes of all the specific data in this instance minus overhead.</returns>
        protected override int GetSpecificByteLength()
        {
            int result = 0;

            // These fixed sizes assume the default VLAN packs to 4 bytes and each translation to
            // 8, so 3 translations give 4 + 24 = 28 bytes. If either packed size changes, this
            // must change too.
            result += 4;
            result += 8 * Translations.Count;
            
            return result;
        }
        
        /// <summary>Unpacks the variable part of the fields in this structure from the specified byte array.</summary>
        /// <param name="reader">The reader containing the data to unpack.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try {
                // The default VLAN comes first and has a fixed size, so it has to be read before
                // the open-ended translation list.
                DefaultVlan.Unpack(reader);
            } catch(MessageUnpackException e) { throw new MessageUnpackException("DefaultVlan", e.FailurePath); }
            try {
                Translations.Clear();
                // Translations are read until the stream ends, so this structure must be the last
                // thing in its bounded stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    TelbezoVlanTranslation temp = new TelbezoVlanTranslation();
                    temp.Unpack(reader);
                    Translations.Add(temp);
                }
            } catch(MessageUnpackException e) { throw new MessageUnpackException("Translations", e.FailurePath); }
        }
        
        /// <summary>Gets the message clone typeless.</summary>
        /// <returns>The message as an object.</returns>
        public override object Clone() { return this.CloneSpecific(); }
    }
}
