/*
 * Models one attribute value whose leaf is fixed to ArpReplicateDest and which carries a single
 * 16-bit destination bitmap, plus the descriptors that expose that field to the message framework.
 * Pack writes the inherited part and then the bitmap. The protected overrides report the bitmap's
 * length and read it back. The bitmap takes part only while the inherited widthCache is below 128.
 * Unpacking keeps any bytes left after the bitmap in unparsedBytes.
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
    public class TekAttributeValueArpReplicateDest : TekAttributeValueBase, IEquatable<TekAttributeValueArpReplicateDest>
    {
        private ushort destinationBitmap;
        
        public TekAttributeValueArpReplicateDest()
        {
            destinationBitmap = 0;
            // Assigned through base.Leaf because this class's own Leaf setter only rejects other
            // values and never stores one.
            base.Leaf = TekLeafAttribute.ArpReplicateDest;
        }
        
        /// <summary>
        /// Chains to the default constructor so the leaf is fixed first. The bitmap then goes
        /// through the property, which raises PropertyChanged unless the value passed is 0, the
        /// default.
        /// </summary>
        public TekAttributeValueArpReplicateDest(ushort destinationBitmap) : this()
        {
            DestinationBitmap = destinationBitmap;
        }
        
        public ushort DestinationBitmap
        {
            get { return destinationBitmap; }
            
            set
            {
                // Setting the current value again returns early, so PropertyChanged fires only on
                // a real change.
                if (value == DestinationBitmap)
                    return;
                
                destinationBitmap = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestinationBitmap"));
            }
        }

        
        public bool HasDestinationBitmap
        {
            get
            {
                // Presence depends only on the inherited widthCache: 127 or less means the bitmap
                // is on the wire, 128 or more means it is absent.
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
                // Any other leaf throws. Assigning ArpReplicateDest is accepted but changes
                // nothing, since the base value was set in the constructor.
                if (value != TekLeafAttribute.ArpReplicateDest)
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from ArpReplicateDest");
            }
        }
        
        public bool Equals(TekAttributeValueArpReplicateDest other)
        {
            if (other == null)
                return false;
            
            // Base parts, bitmap values and bitmap presence must all agree; presence is compared
            // because the two instances may hold different widthCache values.
            return
                base.Equals(other) &&
                DestinationBitmap.Equals(other.DestinationBitmap) &&
                HasDestinationBitmap == other.HasDestinationBitmap;
        }
        
        public override bool Equals(TekAttributeValueBase other)
        {
            // Accepts this type or a subclass and defers to the typed Equals; any other leaf type
            // gives false instead of an invalid cast.
            return other != null &&
                typeof(TekAttributeValueArpReplicateDest).IsAssignableFrom(other.GetType()) &&
                Equals((TekAttributeValueArpReplicateDest)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Written after the base part and only when present, matching the order and condition
            // used by GetSpecificByteLength and UnpackClassifiedFields.
            if (HasDestinationBitmap)
                writer.Write(DestinationBitmap);
        }
        

        public TekAttributeValueArpReplicateDest CloneSpecific()
        {
            // The default constructor fixes the leaf; only the bitmap is then copied, through the
            // property.
            TekAttributeValueArpReplicateDest ret = new TekAttributeValueArpReplicateDest();
            
            ret.DestinationBitmap = DestinationBitmap;

            return ret;
        }
        

        protected override int GetSpecificByteLength()
        {
            int ret = 0;

            
            // Two bytes for the ushort when present, else zero: widthCache 5 gives 2, widthCache
            // 200 gives 0.
            if (HasDestinationBitmap)
                ret += 2;

            return ret;
        }
        

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            try
            {
                // A read failure, such as a stream ending before two bytes, is rethrown as
                // MessageUnpackException naming DestinationBitmap.
                if (HasDestinationBitmap)
                    DestinationBitmap = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("DestinationBitmap");
            }
            
            // Whatever follows the bitmap is kept as unparsed bytes; the remaining length is cast
            // to int before the read.
            unparsedBytes =
                new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        

        public override object Clone()
        {
            return CloneSpecific();
        }
    }


    class TekAttributeValueArpReplicateDestDescriptor : StructureDescriptor<TekAttributeValueArpReplicateDest>
    {
        public TekAttributeValueArpReplicateDestDescriptor() :
            base("TekAttributeValueArpReplicateDest", "Tek Attribute Value Arp Replicate Dest", "", Categories.Misc, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TekAttributeValueArpReplicateDest_DestinationBitmapFieldDescriptor (),
            };
        }
    }
    
    class TekAttributeValueArpReplicateDest_DestinationBitmapFieldDescriptor : FieldDescriptor<ushort, TekAttributeValueArpReplicateDest>
    {
        public TekAttributeValueArpReplicateDest_DestinationBitmapFieldDescriptor() :
            base("DestinationBitmap", "Destination Bitmap", "")
        {
        }
        
        public override ushort GetValue(TekAttributeValueArpReplicateDest parent) { return parent.DestinationBitmap; }
        
        public override void SetValue(TekAttributeValueArpReplicateDest parent, ushort value) { parent.DestinationBitmap = value; }

        /// <summary>
        /// Lets generic code ask whether the bitmap is present, using the same widthCache rule as
        /// the structure.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueArpReplicateDest parent) { return parent.HasDestinationBitmap; }
    }
}
