namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;

    /// <summary>Accessor/Mutator class</summary>
    public class OrganizationSpecificInfoUnknown : OrganizationSpecificInfoBase, IEquatable<OrganizationSpecificInfoUnknown>
    {
        /// <summary>
        /// The raw payload bytes after the base fields, kept as they are because their layout is
        /// not interpreted here.
        /// </summary>
        BoundedList<byte> unknown;

        /// <summary>Initializes a new instance of the OrganizationSpecificInfoUnknown class.</summary>
        public OrganizationSpecificInfoUnknown()
        {
            this.unknown = new BoundedList<byte>();
            // Set in the constructor so a new instance already carries the Unknown OUI classifier
            // before any bytes are added.
            this.Oui = WellKnownOui.Unknown;
        }

        /// <summary>Initializes a new instance of the OrganizationSpecificInfoUnknown class using the specified values.</summary>
        /// <param name="unknown">The Unknown property value to set on this message.</param>
        public OrganizationSpecificInfoUnknown(IEnumerable<byte> unknown) : this() { this.Unknown.AddRange(unknown); }
        /// <summary>Initializes a new instance of the OrganizationSpecificInfoUnknown class using the specified values.</summary>
        /// <param name="unknown">The Unknown property value to set on this message.</param>
        public OrganizationSpecificInfoUnknown(params byte[] unknown) : this() { this.Unknown.AddRange(unknown); }
        
        /// <summary>Gets or sets the Unknown property value for this instance.</summary>
        /// <exception cref="ArgumentNullException">value was null.</exception>
        /// <exception cref="ArgumentException">MinimumEntries and MaximumEntries do not match the current value.</exception>
        public BoundedList<byte> Unknown
        {
            get { return this.unknown; }
            set
            {
                // Assigning the same list instance is a no-op and raises no PropertyChanged event.
                if (value == this.Unknown)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                // Bounds must match so replacing the list cannot change the limits the message was
                // created with.
                if (value.MinimumEntries != this.unknown.MinimumEntries || value.MaximumEntries != this.unknown.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.unknown = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }
        
        /// <summary>Indicates whether this instance is equal to the specified OrganizationSpecificInfoUnknown object.</summary>
        /// <param name="other">An OrganizationSpecificInfoUnknown object to compare to this instance.</param>
        /// <returns>true if other is equal to this instance; false otherwise.</returns>
        public bool Equals(OrganizationSpecificInfoUnknown other)
        {
            if (other == null)
                return false;
            
            // Only the base fields and the byte entries are compared; the unparsed bytes are not
            // part of equality.
            return base.Equals(other) &&  Unknown.EntriesEqual(other.Unknown);
        }
        
        /// <summary>Compares this object to another one to see if they contain the same values in all mutable fields.</summary>
        /// <param name="other">Object to compare with.</param>
        /// <returns>True if both messages have the same field values, false if not.</returns>
        public override bool Equals(OrganizationSpecificInfoBase other) { return other != null && typeof(OrganizationSpecificInfoUnknown).IsAssignableFrom(other.GetType()) && Equals((OrganizationSpecificInfoUnknown)other); }
        
        /// <summary>Packs this message into the specified binary writer.</summary>
        /// <param name="writer">Binary writer to pack this message into.</param>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);

            // Bytes are written one by one, so the packed length equals Unknown.Count, matching
            // GetSpecificByteLength.
            for (int i = 0; i < Unknown.Count; i++) writer.Write(Unknown[i]);
        }

        /// <summary>Clones the object preserving known type.</summary>
        /// <returns>A clone of the object.</returns>
        public OrganizationSpecificInfoUnknown CloneSpecific()
        {
            OrganizationSpecificInfoUnknown result = new OrganizationSpecificInfoUnknown();
            result.Oui = this.Oui;
            // The byte list is cloned so edits to the copy do not show up in the original.
            result.Unknown = this.Unknown.Clone();
            
            return result;
        }
        
        /// <summary>Gets the length in bytes of the specific data in this instance without overhead (lengths, ids, etc...).</summary>
        /// <returns>The length in bytes of all the specific data in this instance minus overhead.</returns>
        protected override int GetSpecificByteLength()
        {
            int result = 0;

            // Each byte in the list takes exactly one byte on the wire, for example 5 entries add
            // 5 bytes.
            result += Unknown.Count;
            
            return result;
        }
        
        /// <summary>Unpacks the variable part of the fields in this structure from the specified byte array.</summary>
        /// <param name="reader">The reader containing the data to unpack.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try {
                // Clearing first means unpacking into a reused instance replaces the old bytes
                // instead of appending.
                Unknown.Clear();
                // Every remaining byte is taken, so this must be the last structure read from its
                // stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    byte temp = reader.ReadByte();
                    Unknown.Add(temp);
                }
            } catch(Exception) { throw new MessageUnpackException("Unknown"); }

            // The loop above drains the stream, so in practice this captures zero bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        /// <summary>Gets the message clone typeless.</summary>
        /// <returns>The message as an object.</returns>
        public override object Clone() { return this.CloneSpecific(); }
    }
}
