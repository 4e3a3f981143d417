/*
 * Holds the new churning key operation: a one-byte key index followed by a key of exactly three
 * bytes. Pack writes the base fields, the index and the three key bytes. GetSpecificByteLength
 * counts the same four bytes, and UnpackClassifiedFields reads them back in that order. The op
 * code is fixed to NewChurningKey at construction, and its setter refuses any other value. Setters
 * raise PropertyChanged only when a value actually changes.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoChurningProvNewChurningKey
        : TelbezoChurningProvBase, IEquatable<TelbezoChurningProvNewChurningKey>
    {

        private byte newKeyIndex;
        private BoundedList<byte> churningKey;

        /// <summary>
        /// Class constructor
        /// </summary>
        public TelbezoChurningProvNewChurningKey()
            : base()
        {
            this.newKeyIndex = 0;
            // The minimum and maximum are both 3, so the key holds three entries and any
            // replacement list must have the same bounds.
            this.churningKey = new BoundedList<byte>(3, 3);
            // Set through base.Code, which bypasses the override that rejects changes.
            base.Code = TelbezoChurningOpCode.NewChurningKey;
        }

        public TelbezoChurningProvNewChurningKey(byte newKeyIndex, IList<byte> churningKey)
            : this()
        {
            this.NewKeyIndex = newKeyIndex;
            // Writes into the pre-sized three-entry list rather than replacing it.
            this.ChurningKey.SetEntries(churningKey);
        }

        public byte NewKeyIndex
        {
            get { return this.newKeyIndex; }
            set 
            {
                // Equal values return early, so no event fires.
                if (value == this.NewKeyIndex) { return; }
                
                this.newKeyIndex = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NewKeyIndex"));
                
            }
        }

        public BoundedList<byte> ChurningKey
        {
            get { return this.churningKey; }
            set 
            {
                if (value == this.ChurningKey) { return; }

                if (value == null) { throw new ArgumentNullException(); }

                // Rejects a list whose bounds are not 3 and 3, which keeps the packed key at three
                // bytes.
                if (value.MinimumEntries != this.churningKey.MinimumEntries
                    || value.MaximumEntries != this.churningKey.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.churningKey = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ChurningKey"));
                
            }
        }
		
		/// <summary>
        /// Classifier value. Must always be NewChurningKey.
        /// </summary>
        public override TelbezoChurningOpCode Code 
        { 
            get { return base.Code; }
            set 
            {
                // Any other code throws; reassigning NewChurningKey is accepted but stores
                // nothing.
                if (value != TelbezoChurningOpCode.NewChurningKey)
                {
                    throw new MessageFrameworkOperationException(
                            "Classifier value cannot be changed from NewChurningKey"
                        );
                }
            }
        }

        /// <summary>
        /// Determines if specified TelbezoChurningProvNewChurningKey is equivalent to this one.
        /// </summary>
        /// <param name="other">TelbezoChurningProvNewChurningKey to compare with this one.</param>
        /// <returns>True if specified object is equal; otherwise, false.</returns>
        public bool Equals(TelbezoChurningProvNewChurningKey other)
        {
            if (other == null) { return false; }

            // Compares the base fields, then the index, then the key bytes in order; the first
            // mismatch returns false.
            if (base.Equals(other))
            {
                if (this.NewKeyIndex.Equals(other.NewKeyIndex)
                    )
                {
                    return this.ChurningKey.EntriesEqual(other.ChurningKey);
                }
            }
            return false;

        }
        

        /// <summary>
        /// Determines if specified TelbezoChurningProvNewChurningKey is equivalent to this one.
        /// </summary>
        /// <param name="other">TelbezoChurningProvNewChurningKey to compare with this one.</param>
        /// <returns>True if specified object is equal; otherwise, false.</returns>
        public override bool Equals(TelbezoChurningProvBase other)
        {
            // Accepts this class or any subclass, then defers to the typed Equals.
            return (other != null
                && typeof(TelbezoChurningProvNewChurningKey).IsAssignableFrom(other.GetType())
                && Equals((TelbezoChurningProvNewChurningKey)other)
                );
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.NewKeyIndex);
            // Writes one byte per entry; with the fixed bounds, this is three bytes.
            for (int i = 0; i < this.ChurningKey.Count; i++)
            {
                writer.Write(this.ChurningKey[i]);
            }
        }

        public TelbezoChurningProvNewChurningKey CloneSpecific()
        {
            TelbezoChurningProvNewChurningKey answer = new TelbezoChurningProvNewChurningKey();
            answer.NewKeyIndex = this.NewKeyIndex;
            // The clone goes through the setter, so its bounds must be 3 and 3.
            answer.ChurningKey = this.ChurningKey.Clone();
            return answer;
        }
        
        protected override int GetSpecificByteLength()
        {
            int answer = 0;

            // 1 byte for NewKeyIndex plus 3 for ChurningKey gives 4 bytes, matching what Pack
            // writes after the base fields.
            answer += 1;
            answer += 3;

            return answer;
        }
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                // Assigned through the property, so a changed index raises PropertyChanged during
                // unpacking.
                this.NewKeyIndex = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NewKeyIndex");
            }
            try
            {
                // Overwrites the existing three slots in place instead of clearing the list, so
                // exactly three bytes are read and the list length never changes.
                for (int i = 0; i < this.ChurningKey.Count; i++)
                {
                    this.ChurningKey[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                // A stream that ends before all three key bytes are read is reported under the
                // ChurningKey name.
                throw new MessageUnpackException("ChurningKey");
            }

        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }

        
    }
}
