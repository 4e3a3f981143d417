/*
 * Models the LenErrorDiscard attribute value: a single byte packed after the base part, present
 * only while the inherited widthCache is below 128. Pack, GetSpecificByteLength and
 * UnpackClassifiedFields all use that one presence test, so the written length and the read length
 * agree. A descriptor pair exposes the byte to the framework as a settable field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekAttributeValueLenErrorDiscard : TekAttributeValueBase, IEquatable<TekAttributeValueLenErrorDiscard>
    {
        private byte lenErrorDiscard;

        public TekAttributeValueLenErrorDiscard()
        {
            lenErrorDiscard = 0;
            // Goes through the overriding Leaf setter, which throws for any other classifier
            // value.
            Leaf = TekLeafAttribute.LenErrorDiscard;
        }

        public TekAttributeValueLenErrorDiscard(byte lenErrorDiscard)
            : this()
        {
            LenErrorDiscard = lenErrorDiscard;
        }

        public byte LenErrorDiscard
        {
            get { return lenErrorDiscard; }
            set
            {
                // Unchanged values return early, so PropertyChanged fires only on a real change,
                // including during unpacking.
                if (value == LenErrorDiscard) return;
                lenErrorDiscard = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LenErrorDiscard"));
            }
        }

        public bool HasLenErrorDiscard
        {
            get { if (widthCache >= 128) return false; return true; }
        }

        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            // The setter rejects values other than LenErrorDiscard and stores the classifier in the
            // base.
            set { if (value != TekLeafAttribute.LenErrorDiscard) throw new MessageFrameworkOperationException("Classifier value cannot be changed from LenErrorDiscard"); base.Leaf = value; }
        }

        public bool Equals(TekAttributeValueLenErrorDiscard other)
        {
            if(null == other)
                return false;
            // Two values with the same byte still differ if only one of them has widthCache at 128
            // or more.
            return base.Equals(other) && 
                LenErrorDiscard.Equals(other.LenErrorDiscard) && 
                HasLenErrorDiscard == other.HasLenErrorDiscard;
        }

        public override bool Equals(TekAttributeValueBase other)
        {
            // Subclasses pass the type check because it uses IsAssignableFrom.
            return (null != other) && (typeof(TekAttributeValueLenErrorDiscard).IsAssignableFrom(other.GetType())) && Equals((TekAttributeValueLenErrorDiscard)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            if(HasLenErrorDiscard) writer.Write(LenErrorDiscard);
        }

        public TekAttributeValueLenErrorDiscard CloneSpecific()
        {
            TekAttributeValueLenErrorDiscard theClone = new TekAttributeValueLenErrorDiscard();
            // Only the byte is copied into the new instance; the classifier comes from the default
            // constructor.
            theClone.LenErrorDiscard = LenErrorDiscard;
            return theClone;
        }

        protected override int GetSpecificByteLength()
        {
            int theByteLength = 0;
            // Yields 1 when the byte is present and 0 otherwise, matching the single write in
            // Pack.
            if(HasLenErrorDiscard) theByteLength++;
            return theByteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // A failed read, such as at the end of the stream, is reported as a
            // MessageUnpackException naming LenErrorDiscard.
            try {if(HasLenErrorDiscard) LenErrorDiscard = reader.ReadByte();} catch(Exception) {throw new MessageUnpackException("LenErrorDiscard");}

            // Any bytes after the field, up to the stream's Length, are kept in unparsedBytes.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TekAttributeValueLenErrorDiscardDescriptor : StructureDescriptor<TekAttributeValueLenErrorDiscard>
    {
        public TekAttributeValueLenErrorDiscardDescriptor() 
            : base("TekAttributeValueLenErrorDiscard", "Tek Attribute Value Len Error Discard", "", Categories.Misc, null)
        {}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                                              new TekAttributeValueLenErrorDiscard_LenErrorDiscardFieldDescriptor() , 
                                          };
        }
    }

    internal class TekAttributeValueLenErrorDiscard_LenErrorDiscardFieldDescriptor :
        FieldDescriptor<byte, TekAttributeValueLenErrorDiscard>
    {
        public TekAttributeValueLenErrorDiscard_LenErrorDiscardFieldDescriptor() 
            : base("LenErrorDiscard", "Len Error Discard", "")
        {}

        public override byte GetValue(TekAttributeValueLenErrorDiscard parent)
        {
            return parent.LenErrorDiscard;
        }

        public override void SetValue(TekAttributeValueLenErrorDiscard parent, byte value)
        {
            parent.LenErrorDiscard = value;
        }

        /// <summary>
        /// Presence comes from the widthCache test, not from the stored byte, so a value of 0 still
        /// counts as present.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueLenErrorDiscard parent)
        {
            return parent.HasLenErrorDiscard;
        }
    }

}
