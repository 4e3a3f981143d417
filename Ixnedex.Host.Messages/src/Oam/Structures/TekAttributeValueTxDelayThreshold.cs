/*
 * Models an attribute value whose leaf is fixed to TxDelayThreshold and which carries a single
 * threshold byte, along with the descriptors that expose that byte to the message framework. The
 * byte is present only while the inherited widthCache is below 128. Pack, the byte-length
 * calculation, unpacking and equality all test that same condition. When unpacking, anything left
 * in the stream after the threshold is stored in unparsedBytes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekAttributeValueTxDelayThreshold : TekAttributeValueBase, IEquatable<TekAttributeValueTxDelayThreshold>
    {
        private byte delayThreshold;
        
        public TekAttributeValueTxDelayThreshold()
        {
            delayThreshold = 0;
            // Goes through base.Leaf because the override below rejects other values but never
            // stores one.
            base.Leaf = TekLeafAttribute.TxDelayThreshold;
        }
        
        public TekAttributeValueTxDelayThreshold(byte delayThreshold) : this()
        {
            // Runs after the default constructor has fixed the leaf. A threshold of 0 matches the
            // default and raises no event.
            DelayThreshold = delayThreshold;
        }
        
        public byte DelayThreshold
        {
            get { return delayThreshold; }
            
            set
            {
                // Equal values return early so PropertyChanged is raised only for a real change.
                if (value == DelayThreshold)
                    return;
                
                delayThreshold = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DelayThreshold"));
            }
        }

        
        public bool HasDelayThreshold
        {
            get
            {
                // A widthCache of 128 or more hides the threshold from packing, length and
                // unpacking.
                if (widthCache >= 128)
                    return false;
                
                return true;
            }
        }

        
        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Only a different leaf throws; assigning TxDelayThreshold again leaves the object
                // unchanged.
                if (value != TekLeafAttribute.TxDelayThreshold)
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from TxDelayThreshold");
            }
        }
        
        public bool Equals(TekAttributeValueTxDelayThreshold other)
        {
            if (other == null)
                return false;
            
            // Equality requires matching base parts, thresholds and presence flags.
            return
                base.Equals(other) &&
                DelayThreshold.Equals(other.DelayThreshold) &&
                HasDelayThreshold == other.HasDelayThreshold;
        }
        
        public override bool Equals(TekAttributeValueBase other)
        {
            // A base reference holding another leaf type compares as false instead of failing the
            // cast.
            return other != null &&
                typeof(TekAttributeValueTxDelayThreshold).IsAssignableFrom(other.GetType()) &&
                Equals((TekAttributeValueTxDelayThreshold)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The single byte follows the inherited part only when present.
            if (HasDelayThreshold)
                writer.Write(DelayThreshold);
        }
        

        public TekAttributeValueTxDelayThreshold CloneSpecific()
        {
            // A new instance gets the leaf from its constructor; the threshold is copied through
            // the property.
            TekAttributeValueTxDelayThreshold ret = new TekAttributeValueTxDelayThreshold();
            
            ret.DelayThreshold = DelayThreshold;

            return ret;
        }
        

        protected override int GetSpecificByteLength()
        {
            int ret = 0;

            
            // One byte when present: widthCache 0 gives 1, widthCache 255 gives 0.
            if (HasDelayThreshold)
                ret += 1;

            return ret;
        }
        

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            try
            {
                // A missing byte makes ReadByte throw, which is rethrown as MessageUnpackException
                // naming DelayThreshold.
                if (HasDelayThreshold)
                    DelayThreshold = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("DelayThreshold");
            }
            
            // Leftover bytes after the threshold are kept unparsed; an exhausted stream yields an
            // empty collection.
            unparsedBytes =
                new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        

        public override object Clone()
        {
            return CloneSpecific();
        }
    }


    class TekAttributeValueTxDelayThresholdDescriptor : StructureDescriptor<TekAttributeValueTxDelayThreshold>
    {
        public TekAttributeValueTxDelayThresholdDescriptor() :
            base("TekAttributeValueTxDelayThreshold", "Tek Attribute Value Tx Delay Threshold", "", Categories.Misc, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TekAttributeValueTxDelayThreshold_DelayThresholdFieldDescriptor (),
            };
        }
    }
    
    class TekAttributeValueTxDelayThreshold_DelayThresholdFieldDescriptor : FieldDescriptor<byte, TekAttributeValueTxDelayThreshold>
    {
        public TekAttributeValueTxDelayThreshold_DelayThresholdFieldDescriptor() :
            base("DelayThreshold", "Delay Threshold", "")
        {
        }
        
        public override byte GetValue(TekAttributeValueTxDelayThreshold parent) { return parent.DelayThreshold; }
        
        public override void SetValue(TekAttributeValueTxDelayThreshold parent, byte value) { parent.DelayThreshold = value; }

        /// <summary>
        /// Presence for generic code uses the same widthCache test as the structure.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueTxDelayThreshold parent) { return parent.HasDelayThreshold; }
    }
}
