/*
 * Holds one 64-bit counter as the StdMacFramesRxOk kind of attribute value and converts it to and
 * from a binary stream. HasValue reads the inherited width cache, and any cache of 128 or more
 * marks the value as absent. When the value is absent, Pack writes only the base fields, unpacking
 * reads no value bytes, and the specific length is 0 instead of 8. After the value, unpacking
 * keeps the rest of the stream as unparsed bytes. The Leaf override rejects any change of kind,
 * and CloneSpecific carries the presence state over to the copy.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraAttributeValueStdMacFramesRxOk : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueStdMacFramesRxOk>
    {
        private UInt64 value;

        public BeltaraAttributeValueStdMacFramesRxOk()
        {
            this.value = 0;
            // Uses the base setter directly, since the override below only checks and never
            // stores.
            base.Leaf = BeltaraLeafAttribute.StdMacFramesRxOk;
        }

        public BeltaraAttributeValueStdMacFramesRxOk(UInt64 value) 
            : this()
        {
            this.Value = value;
        }

        public UInt64 Value
        {
            get { return this.value; }
            set
            {
                // Returning early on an equal value keeps OnPropertyChanged from running for no
                // change.
                if (value == this.Value)
                {
                    return;
                }

                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public bool HasValue
        {
            get
            {
                // Example: a width cache of 130 gives false, while 0 through 127 give true.
                if (this.widthCache >= 128)
                {
                    return false;
                }

                return true;
            }
        }

        public override BeltaraLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                // A matching value is accepted without storing anything, and any other value
                // throws.
                if (value != BeltaraLeafAttribute.StdMacFramesRxOk)
                {
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from StdMacFramesRxOk");
                }
            }
        }

        public bool Equals(BeltaraAttributeValueStdMacFramesRxOk other)
        {
            if (!ReferenceEquals(other, null))
            {
                // Besides base equality, compares the counter and its presence. Two objects with
                // equal counters still differ if only one has a value.
                return base.Equals(other) &&
                       this.Value.Equals(other.Value) &&
                       (this.HasValue == other.HasValue);
            }

            return false;
        }

        public override bool Equals(BeltaraAttributeValueBase other)
        {
            // A null argument, or one of another attribute kind, returns false before the cast is
            // tried.
            return (!ReferenceEquals(other, null)) &&
                typeof(BeltaraAttributeValueStdMacFramesRxOk).IsAssignableFrom(other.GetType()) &&
                this.Equals((BeltaraAttributeValueStdMacFramesRxOk)other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            if (this.HasValue)
            {
                // Written as 8 little-endian bytes only when present, so the packed size matches
                // GetSpecificByteLength.
                writer.Write(this.Value);
            }
        }

        public BeltaraAttributeValueStdMacFramesRxOk CloneSpecific()
        {
            // The clone copies the width cache and unparsed bytes, so it reports the same value presence.
            BeltaraAttributeValueStdMacFramesRxOk clone = new BeltaraAttributeValueStdMacFramesRxOk();

            clone.widthCache = this.widthCache;
            // The read-only collection is shared by reference with the original, not copied.
            clone.unparsedBytes = this.unparsedBytes;
            clone.Value = this.Value;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int total = 0;
            if (this.HasValue)
            {
                // Example: present gives 8 and absent gives 0. Unparsed bytes are not added here.
                total += 8;
            }
            return total;
        }

        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                if (this.HasValue)
                {
                    this.Value = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                // A short stream or any other read error becomes an unpack error naming the Value
                // field.
                throw new MessageFramework.MessageUnpackException("Value");
            }

            // All bytes remaining in the stream after the counter are consumed and kept as
            // unparsed bytes.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
