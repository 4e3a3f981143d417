/*
 * Models an attribute value whose leaf is fixed to PortCapability and which carries two 16-bit
 * capability fields, current then physical, plus descriptors that expose each field to the message
 * framework. Both fields share one presence rule: each is present only while the inherited
 * widthCache is below 128, so they appear or vanish together. Pack writes the inherited part, then
 * CurrentCaps, then PhysicalCaps. UnpackClassifiedFields reads them back in that same order. Any
 * trailing bytes are kept in unparsedBytes.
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
    public class TekAttributeValuePortCapability : TekAttributeValueBase, IEquatable<TekAttributeValuePortCapability>
    {
        private ushort currentCaps;
        private ushort physicalCaps;
        
        public TekAttributeValuePortCapability()
        {
            currentCaps = 0;
            physicalCaps = 0;
            // Assigned through base.Leaf because the overriding Leaf setter only validates and
            // does not store.
            base.Leaf = TekLeafAttribute.PortCapability;
        }
        
        /// <summary>
        /// Chains to the default constructor so the leaf is set first. Each capability then goes
        /// through its property, and a nonzero value raises its own PropertyChanged event.
        /// </summary>
        public TekAttributeValuePortCapability(ushort currentCaps, ushort physicalCaps) : this()
        {
            CurrentCaps = currentCaps;
            PhysicalCaps = physicalCaps;
        }
        
        public ushort CurrentCaps
        {
            get { return currentCaps; }
            
            set
            {
                // Returns early on an unchanged value so no event is raised.
                if (value == CurrentCaps)
                    return;
                
                currentCaps = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CurrentCaps"));
            }
        }

        
        public bool HasCurrentCaps
        {
            get
            {
                // Same widthCache rule as HasPhysicalCaps, so the two fields are never present
                // independently of each other.
                if (widthCache >= 128)
                    return false;
                
                return true;
            }
        }

        
        public ushort PhysicalCaps
        {
            get { return physicalCaps; }
            
            set
            {
                // Returns early on an unchanged value, so only real changes notify listeners.
                if (value == PhysicalCaps)
                    return;
                
                physicalCaps = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhysicalCaps"));
            }
        }

        
        public bool HasPhysicalCaps
        {
            get
            {
                // Mirrors HasCurrentCaps exactly: below 128 present, 128 or more absent.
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
                // A different leaf throws; setting PortCapability again does nothing.
                if (value != TekLeafAttribute.PortCapability)
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from PortCapability");
            }
        }
        
        public bool Equals(TekAttributeValuePortCapability other)
        {
            if (other == null)
                return false;
            
            // Both values and both presence flags must match, on top of the base comparison.
            return
                base.Equals(other) &&
                CurrentCaps.Equals(other.CurrentCaps) &&
                HasCurrentCaps == other.HasCurrentCaps &&
                PhysicalCaps.Equals(other.PhysicalCaps) &&
                HasPhysicalCaps == other.HasPhysicalCaps;
        }
        
        public override bool Equals(TekAttributeValueBase other)
        {
            // Only this type or a subclass can be equal; any other leaf type returns false before
            // the cast.
            return other != null &&
                typeof(TekAttributeValuePortCapability).IsAssignableFrom(other.GetType()) &&
                Equals((TekAttributeValuePortCapability)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // CurrentCaps precedes PhysicalCaps on the wire; swapping these writes would break
            // round trips with UnpackClassifiedFields, which reads in this order.
            if (HasCurrentCaps)
                writer.Write(CurrentCaps);
            if (HasPhysicalCaps)
                writer.Write(PhysicalCaps);
        }
        

        public TekAttributeValuePortCapability CloneSpecific()
        {
            // The constructor fixes the leaf; both capability fields are then copied through their
            // properties.
            TekAttributeValuePortCapability ret = new TekAttributeValuePortCapability();
            
            ret.CurrentCaps = CurrentCaps;
            ret.PhysicalCaps = PhysicalCaps;

            return ret;
        }
        

        protected override int GetSpecificByteLength()
        {
            int ret = 0;

            
            // Each present field adds two bytes. With widthCache 10 both are present and the total
            // is 4; with widthCache 130 it is 0.
            if (HasCurrentCaps)
                ret += 2;
            
            if (HasPhysicalCaps)
                ret += 2;

            return ret;
        }
        

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            // Separate try blocks let the exception name whichever field failed. A stream holding
            // only two bytes after the base part fills CurrentCaps and then reports PhysicalCaps.
            try
            {
                if (HasCurrentCaps)
                    CurrentCaps = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("CurrentCaps");
            }
            
            try
            {
                // Read second, matching the order in Pack.
                if (HasPhysicalCaps)
                    PhysicalCaps = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("PhysicalCaps");
            }
            
            // Bytes after both fields are kept unparsed rather than rejected.
            unparsedBytes =
                new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        

        public override object Clone()
        {
            return CloneSpecific();
        }
    }


    /// <summary>
    /// Exposes the two capability fields in wire order.
    /// </summary>
    class TekAttributeValuePortCapabilityDescriptor : StructureDescriptor<TekAttributeValuePortCapability>
    {
        public TekAttributeValuePortCapabilityDescriptor() :
            base("TekAttributeValuePortCapability", "Tek Attribute Value Port Capability", "", Categories.Misc, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TekAttributeValuePortCapability_CurrentCapsFieldDescriptor (),
                new TekAttributeValuePortCapability_PhysicalCapsFieldDescriptor (),
            };
        }
    }
    
    class TekAttributeValuePortCapability_CurrentCapsFieldDescriptor : FieldDescriptor<ushort, TekAttributeValuePortCapability>
    {
        public TekAttributeValuePortCapability_CurrentCapsFieldDescriptor() :
            base("CurrentCaps", "Current Caps", "")
        {
        }
        
        public override ushort GetValue(TekAttributeValuePortCapability parent) { return parent.CurrentCaps; }
        
        public override void SetValue(TekAttributeValuePortCapability parent, ushort value) { parent.CurrentCaps = value; }

        /// <summary>
        /// Presence for both field descriptors comes from the same widthCache test in the
        /// structure.
        /// </summary>
        public override bool GetHasValue(TekAttributeValuePortCapability parent) { return parent.HasCurrentCaps; }
    }
    
    class TekAttributeValuePortCapability_PhysicalCapsFieldDescriptor : FieldDescriptor<ushort, TekAttributeValuePortCapability>
    {
        public TekAttributeValuePortCapability_PhysicalCapsFieldDescriptor() :
            base("PhysicalCaps", "Physical Caps", "")
        {
        }
        
        public override ushort GetValue(TekAttributeValuePortCapability parent) { return parent.PhysicalCaps; }
        
        public override void SetValue(TekAttributeValuePortCapability parent, ushort value) { parent.PhysicalCaps = value; }

        public override bool GetHasValue(TekAttributeValuePortCapability parent) { return parent.HasPhysicalCaps; }
    }
}
