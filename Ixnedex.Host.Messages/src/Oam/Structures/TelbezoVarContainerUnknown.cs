namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>Accessor/Mutator class</summary>
    public class TelbezoVarContainerUnknown : TelbezoVarContainerBase, IEquatable<TelbezoVarContainerUnknown>
    {
        /// <summary>
        /// Starts empty so Length and GetSpecificByteLength can count unparsed bytes even on an
        /// instance that was never unpacked.
        /// </summary>
        ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        ushort leaf;
        BoundedList<byte> value;
        /// <summary>
        /// Holds the raw length byte read from the wire. Values of 128 and above mean there is no
        /// value, and those values are returned unchanged as the length.
        /// </summary>
        byte lengthCache;

        /// <summary>Initializes a new instance of the TelbezoVarContainerUnknown class.</summary>
        public TelbezoVarContainerUnknown()
        {
            this.leaf = 0;
            this.value = new BoundedList<byte>();
            // The unknown container is classified with the End branch.
            this.Branch = TelbezoBranch.End;
        }

        /// <summary>Initializes a new instance of the TelbezoVarContainerUnknown class using the specified values.</summary>
        /// <param name="leaf">The Leaf property value to set on this message.</param>
        /// <param name="value">The Value property value to set on this message.</param>
        public TelbezoVarContainerUnknown(ushort leaf, IEnumerable<byte> value) : this() { this.Leaf = leaf; this.Value.AddRange(value); }
        /// <summary>Initializes a new instance of the TelbezoVarContainerUnknown class using the specified values.</summary>
        /// <param name="leaf">The Leaf property value to set on this message.</param>
        /// <param name="value">The Value property value to set on this message.</param>
        public TelbezoVarContainerUnknown(ushort leaf, params byte[] value) : this() { this.Leaf = leaf; this.Value.AddRange(value); }
        
        /// <summary>Gets or sets the Leaf property value for this instance.</summary>
        public ushort Leaf
        {
            get { return this.leaf; }
            set
            {
                if (value == this.Leaf)
                    return;
                
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        
        /// <summary>Gets or sets the Value property value for this instance.</summary>
        /// <exception cref="ArgumentNullException">value was null.</exception>
        /// <exception cref="ArgumentException">MinimumEntries and MaximumEntries do not match the current value.</exception>
        public BoundedList<byte> Value
        {
            get { return this.value; }
            set
            {
                if (value == this.Value)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                if (value.MinimumEntries != this.value.MinimumEntries || value.MaximumEntries != this.value.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>Gets whether the message has a value for Value.</summary>
        public bool HasValue { get { return this.lengthCache < 128; } }

        /// <summary>Gets the length of the container as an OAM field.</summary>
        /// <remarks>There is a getter to convert the internal length to the OAM/TELBEZO zero terminated format.</remarks>
        public byte Length {
            get {
                // A length of 128 or more stands for "no value" and is passed through unchanged
                // instead of being computed.
                if (this.lengthCache >= 128) return this.lengthCache;

                // The length covers the value bytes plus any unparsed trailing bytes, because both
                // are written inside the container.
                int result = unparsedBytes.Count;
                if (HasValue)
                    result += this.Value.Count;

                // Containers can hold 1 to 128 bytes, so anything larger cannot be encoded in the
                // length byte.
                if (result > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");

                // A full 128-byte container is encoded as 0, because the length byte stores 1 to
                // 127 directly and uses 0 for 128.
                if (result == 128)
                    result = 0;

                return (byte)result;
            }
            set { this.lengthCache = value; }
        }

        /// <summary>Gets any information in the container that did not parse.</summary>
        /// <returns>An IList of all the raw, unparsed bytes in this container.</returns>
        public IList<byte> GetUnparsedBytes() { return unparsedBytes; }

        /// <summary>Indicates whether this instance is equal to the specified TelbezoVarContainerUnknown object.</summary>
        /// <param name="other">An TelbezoVarContainerUnknown object to compare to this instance.</param>
        /// <returns>true if other is equal to this instance; false otherwise.</returns>
        public bool Equals(TelbezoVarContainerUnknown other)
        {
            if (other == null)
                return false;

            // HasValue is compared as well as the entries, so an empty value and an absent value
            // are not treated as equal.
            return base.Equals(other) &&  Leaf.Equals(other.Leaf) && Value.EntriesEqual(other.Value) && HasValue == other.HasValue;
        }
        
        /// <summary>Compares this object to another one to see if they contain the same values in all mutable fields.</summary>
        /// <param name="other">Object to compare with.</param>
        /// <returns>True if both messages have the same field values, false if not.</returns>
        public override bool Equals(TelbezoVarContainerBase other) { return other != null && typeof(TelbezoVarContainerUnknown).IsAssignableFrom(other.GetType()) && Equals((TelbezoVarContainerUnknown)other); }
        
        /// <summary>Packs this message into the specified binary writer.</summary>
        /// <param name="writer">Binary writer to pack this message into.</param>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);

            writer.Write(Leaf);
            // Only the value bytes are written after the length, even though Length also counts
            // unparsed bytes.
            writer.Write(Length);
            if (HasValue)
                for (int i = 0; i < Value.Count; i++) writer.Write(Value[i]);
        }

        /// <summary>Clones the object preserving known type.</summary>
        /// <returns>A clone of the object.</returns>
        public TelbezoVarContainerUnknown CloneSpecific()
        {
            TelbezoVarContainerUnknown result = new TelbezoVarContainerUnknown();
            // The copy carries over lengthCache so a no-value state is kept, but not
            // unparsedBytes, so it otherwise computes its own length.
            result.lengthCache = lengthCache;
            result.Branch = Branch;
            result.Leaf = Leaf;
            result.Value = Value.Clone();
            
            return result;
        }
        
        /// <summary>Gets the length in bytes of the specific data in this instance without overhead (lengths, ids, etc...).</summary>
        /// <returns>The length in bytes of all the specific data in this instance minus overhead.</returns>
        protected override int GetSpecificByteLength()
        {
            int result = 0;

            // The total is unparsed bytes + 2 for the leaf + 1 for the length byte + the value
            // bytes; for example 4 value bytes give 7.
            result += unparsedBytes.Count;
            result += 2;
            result += sizeof(byte);
            if(HasValue)
                result += Value.Count;
            
            return result;
        }
        
        /// <summary>Unpacks the variable part of the fields in this structure from the specified byte array.</summary>
        /// <param name="reader">The reader containing the data to unpack.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try { Leaf = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("Leaf"); }
            byte temp_Length = 0;
            try {
                temp_Length = reader.ReadByte();
                // The body is read through a stream limited to the decoded length: 0 means 128
                // bytes, 1 to 127 mean that many, and 128 or more mean no body. A new reader of
                // the same type is created so reads cannot run past this container.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] {new ConstrainedStream(reader.BaseStream, temp_Length == 0 ? 128 : temp_Length < 128 ? temp_Length : 0)});
            } catch (Exception) { throw new MessageUnpackException("Length"); } lengthCache = temp_Length;
            try {
                // When there is no value nothing is consumed, and the remaining bounded bytes end
                // up as unparsed bytes below.
                if (HasValue) {
                    Value.Clear();
                    while (reader.BaseStream.Position < reader.BaseStream.Length) {
                        byte temp = reader.ReadByte(); 
                        Value.Add(temp);
                    }
                }
            } catch(Exception) { throw new MessageUnpackException("Value"); }

            // Any bytes left in the constrained stream are kept as unparsed bytes and counted
            // again by Length and GetSpecificByteLength.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        /// <summary>Gets the message clone typeless.</summary>
        /// <returns>The message as an object.</returns>
        public override object Clone() { return this.CloneSpecific(); }
    }
}
