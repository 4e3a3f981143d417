/*
 * Models an attribute value whose leaf is fixed to LocalSwitching and which carries one option
 * byte, together with the descriptors that expose that byte to the message framework. The option
 * is present only while the inherited widthCache is below 128. That one condition governs packing,
 * byte length, unpacking and equality. Bytes left after the option are kept in unparsedBytes when
 * unpacking.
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
    public class TekAttributeValueLocalSwitching : TekAttributeValueBase, IEquatable<TekAttributeValueLocalSwitching>
    {
        private byte localSwitchOpt;
        
        public TekAttributeValueLocalSwitching()
        {
            localSwitchOpt = 0;
            // Set through base.Leaf because the overriding Leaf setter below never stores a value.
            base.Leaf = TekLeafAttribute.LocalSwitching;
        }
        
        public TekAttributeValueLocalSwitching(byte localSwitchOpt) : this()
        {
            // Runs after the default constructor, so the leaf is already fixed. A nonzero option
            // raises PropertyChanged.
            LocalSwitchOpt = localSwitchOpt;
        }
        
        public byte LocalSwitchOpt
        {
            get { return localSwitchOpt; }
            
            set
            {
                // An unchanged value returns early and raises no PropertyChanged event.
                if (value == LocalSwitchOpt)
                    return;
                
                localSwitchOpt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LocalSwitchOpt"));
            }
        }

        
        public bool HasLocalSwitchOpt
        {
            get
            {
                // The option is absent once widthCache reaches 128; at 127 or below it is read and
                // written.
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
                // Only a different leaf throws; reassigning LocalSwitching is a silent no-op.
                if (value != TekLeafAttribute.LocalSwitching)
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from LocalSwitching");
            }
        }
        
        public bool Equals(TekAttributeValueLocalSwitching other)
        {
            if (other == null)
                return false;
            
            // Presence is part of equality, so two instances with the same option byte but
            // different widthCache sides of 128 are unequal.
            return
                base.Equals(other) &&
                LocalSwitchOpt.Equals(other.LocalSwitchOpt) &&
                HasLocalSwitchOpt == other.HasLocalSwitchOpt;
        }
        
        public override bool Equals(TekAttributeValueBase other)
        {
            // A base reference of another leaf type yields false; this type or a subclass is cast
            // and compared field by field.
            return other != null &&
                typeof(TekAttributeValueLocalSwitching).IsAssignableFrom(other.GetType()) &&
                Equals((TekAttributeValueLocalSwitching)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // One byte follows the base part when present, in the same order that
            // UnpackClassifiedFields reads it.
            if (HasLocalSwitchOpt)
                writer.Write(LocalSwitchOpt);
        }
        

        public TekAttributeValueLocalSwitching CloneSpecific()
        {
            // The fresh instance gets its leaf from the constructor; the option is copied through
            // the property.
            TekAttributeValueLocalSwitching ret = new TekAttributeValueLocalSwitching();
            
            ret.LocalSwitchOpt = LocalSwitchOpt;

            return ret;
        }
        

        protected override int GetSpecificByteLength()
        {
            int ret = 0;

            
            // One byte when present, otherwise zero: widthCache 3 gives 1, widthCache 128 gives 0.
            if (HasLocalSwitchOpt)
                ret += 1;

            return ret;
        }
        

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            try
            {
                // If the stream is already at its end, ReadByte throws and the catch reports
                // LocalSwitchOpt as the failing field.
                if (HasLocalSwitchOpt)
                    LocalSwitchOpt = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("LocalSwitchOpt");
            }
            
            // Any bytes after the option are kept unparsed; with nothing left this stores an empty
            // collection.
            unparsedBytes =
                new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        

        public override object Clone()
        {
            return CloneSpecific();
        }
    }


    class TekAttributeValueLocalSwitchingDescriptor : StructureDescriptor<TekAttributeValueLocalSwitching>
    {
        public TekAttributeValueLocalSwitchingDescriptor() :
            base("TekAttributeValueLocalSwitching", "Tek Attribute Value Local Switching", "", Categories.Misc, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TekAttributeValueLocalSwitching_LocalSwitchOptFieldDescriptor (),
            };
        }
    }
    
    class TekAttributeValueLocalSwitching_LocalSwitchOptFieldDescriptor : FieldDescriptor<byte, TekAttributeValueLocalSwitching>
    {
        public TekAttributeValueLocalSwitching_LocalSwitchOptFieldDescriptor() :
            base("LocalSwitchOpt", "Local Switch Opt", "")
        {
        }
        
        public override byte GetValue(TekAttributeValueLocalSwitching parent) { return parent.LocalSwitchOpt; }
        
        public override void SetValue(TekAttributeValueLocalSwitching parent, byte value) { parent.LocalSwitchOpt = value; }

        /// <summary>
        /// Presence reported to generic code follows the same widthCache rule as the structure.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueLocalSwitching parent) { return parent.HasLocalSwitchOpt; }
    }
}
