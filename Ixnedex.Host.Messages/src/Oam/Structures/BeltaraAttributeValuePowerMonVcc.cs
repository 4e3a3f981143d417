/*
 * Holds one 64-bit VCC reading as the PowerMonVcc kind of attribute value and moves it to and from
 * a binary stream. Presence depends on the inherited width cache. HasVcc turns false once that
 * cache reaches 128, and then Pack, UnpackClassifiedFields and GetSpecificByteLength all skip the
 * 8-byte field. Unpacking reads the value, if present, and keeps whatever is left in the stream as
 * unparsed bytes. The Leaf override pins the classifier, so the kind set in the constructor cannot
 * change.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraAttributeValuePowerMonVcc : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValuePowerMonVcc>
    {
        private UInt64 vcc;

        public BeltaraAttributeValuePowerMonVcc()
        {
            this.vcc = 0;
            // Goes straight to the base setter, because the override below only checks the value
            // and never stores it.
            base.Leaf = BeltaraLeafAttribute.PowerMonVcc;
        }

        public BeltaraAttributeValuePowerMonVcc(UInt64 vcc) 
            : this()
        {
            this.Vcc = vcc;
        }

        public UInt64 Vcc
        {
            get { return this.vcc; }
            set
            {
                // An equal value returns early, so OnPropertyChanged runs only on a real change.
                if (value == this.Vcc)
                {
                    return;
                }

                this.vcc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Vcc"));
            }
        }

        public bool HasVcc
        {
            get
            {
                // Example: a width cache of 200 makes this false, so no Vcc bytes are written or
                // read. Any width below 128 makes it true.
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
                // Only validates. A matching value is accepted but nothing is stored, and any
                // other value throws.
                if (value != BeltaraLeafAttribute.PowerMonVcc)
                {
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from PowerMonVcc");
                }
            }
        }

        public bool Equals(BeltaraAttributeValuePowerMonVcc other)
        {
            if (!ReferenceEquals(other, null))
            {
                return base.Equals(other) &&
                       this.Vcc.Equals(other.Vcc) &&
                       (this.HasVcc == other.HasVcc);
            }

            return false;
        }

        public override bool Equals(BeltaraAttributeValueBase other)
        {
            // Accepts an object whose runtime type is this class or derives from it, then compares
            // through the typed overload. Null or another attribute kind gives false.
            return (!ReferenceEquals(other, null)) &&
                typeof(BeltaraAttributeValuePowerMonVcc).IsAssignableFrom(other.GetType()) &&
                this.Equals((BeltaraAttributeValuePowerMonVcc)other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            if (this.HasVcc)
            {
                // BinaryWriter writes the UInt64 as 8 little-endian bytes, the same 8 counted in
                // GetSpecificByteLength.
                writer.Write(this.Vcc);
            }
        }

        public BeltaraAttributeValuePowerMonVcc CloneSpecific()
        {
            BeltaraAttributeValuePowerMonVcc clone = new BeltaraAttributeValuePowerMonVcc();

            clone.Vcc = this.Vcc;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int total = 0;
            if (this.HasVcc)
            {
                total += 8;
            }
            return total;
        }

        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                if (this.HasVcc)
                {
                    this.Vcc = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                // Any read failure, such as the stream ending before 8 bytes, becomes an unpack
                // error naming the Vcc field.
                throw new MessageFramework.MessageUnpackException("Vcc");
            }

            // Everything left in the stream after the value is read and kept as unparsed bytes, so
            // trailing data is consumed here.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
