using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// This code was auto-generated from xml.

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Lets the framework choose this subclass when the VendorOui classifier of an OnuInfoTlv
    /// equals Velbenex.
    /// </summary>
    [ImplementsTypeClassifierAttribute(typeof(WellKnownOui))]
    public class OnuInfoTlvVelbenex : OnuInfoTlv, IEquatable<OnuInfoTlvVelbenex>
    {
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OnuInfoTlvVelbenex()
        {
            // Sets the classifier on the base field directly, because the overriding setter below
            // accepts only this one value.
            base.VendorOui = WellKnownOui.Velbenex;
            
        }
        
        
        /// <summary>
        /// This classifier specifies the format of the subclass of OnuInfoTlv that appears in this field.
        /// </summary>
        public override WellKnownOui VendorOui
        {
            get { return base.VendorOui; }
            // The classifier is fixed per subclass. Assigning Velbenex again does nothing, and any
            // other value throws rather than leaving a Velbenex object that claims a different
            // vendor.
            set
            {
                const WellKnownOui valueOfThis = WellKnownOui.Velbenex;
                if (value != valueOfThis)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + valueOfThis);
            }
        }
        
        
        // IEquatable Members
        
        /// <summary>
        /// The strongly-typed accessor that determines whether the values of two OnuInfoTlvVelbenex instances are equal.
        /// </summary>
        /// <param name="other">The other object to be compared</param>
        /// <returns>true iff the object fields are equal</returns>
        public bool Equals(OnuInfoTlvVelbenex other)
        {
            // A null argument compares unequal rather than throwing.
            if (other == null)
                return false;
            
            // This type adds no fields of its own, so equality rests entirely on the fields
            // compared by OnuInfoTlv.
            return
                base.Equals(other);
        }
        
        // Base Class Methods
        
        /// <summary>
        /// Determines whether the received object is recognized to be equal to the current object.
        /// </summary>
        /// <param name="other">The object to which the current object is compared.</param>
        /// <returns>true if this instance is the same type as obj and has identical field values</returns>
        public override bool Equals(OnuInfoTlv other)
        {
            if (other == null)
                return false;
            
            // Accepts only OnuInfoTlvVelbenex or a subclass, so an OnuInfoTlv of another vendor never
            // compares equal even if its common fields match.
            return typeof(OnuInfoTlvVelbenex).IsAssignableFrom(other.GetType()) && Equals((OnuInfoTlvVelbenex)other);
        }
        
        /// <summary>
        /// Marshal the contents of the object and place them in mediumwise order in a binary stream, performing
        /// byte stuffing where necessary.
        /// </summary>
        /// <remarks>
        /// NOTE TO DEVELOPER: This routine has been implemented to call in order the PackFields method of each of the base classes.
        /// </remarks>
        /// <param name="writer">The BinaryWriter that defines the stream where the message is to be placed</param>
        public override void Pack(BinaryWriter writer)
        {
            // No vendor-specific fields exist, so the common OnuInfoTlv fields are followed only by
            // the unparsed bytes.
            base.Pack(writer);
            foreach (byte b in unparsedBytes) writer.Write(b);
        }
        
        // CloneSpecific
        
        /// <summary>
        /// Create a deep copy of the current object.
        /// </summary>
        public OnuInfoTlvVelbenex CloneSpecific()
        {
            // The copy carries the unparsed bytes and the Velbenex classifier, which the constructor
            // sets; this type defines no other fields to copy.
            var clone = new OnuInfoTlvVelbenex();
            clone.unparsedBytes = unparsedBytes;
            
            return clone;
        }
        
        // GetSpecificByteLength
        
        protected override int GetSpecificByteLength()
        {
            // Zero because this type adds no bytes beyond the common fields; GetByteLength
            // therefore equals the common length.
            int length = 0;
            
            return length;
        }
        
        // UnpackClassifiedFields
        
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            // Reading remaining data of parsed byte stream 
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    
    // Structure Descriptor
    
    internal class OnuInfoTlvVelbenexDescriptor : StructureDescriptor<OnuInfoTlvVelbenex>
    {
        /// <summary>
        /// Registers the type for display under the OnuManagement category, with no parent
        /// descriptor given.
        /// </summary>
        public OnuInfoTlvVelbenexDescriptor() :
            base( "OnuInfoTlvVelbenex",
                "ONU Info Tlv Velbenex",
                "Parameters for Velbenex ONU information TLVs",
                Categories.OnuManagement, null)
        {
                    
        }
        
        /// <summary>
        /// An empty list, since the structure shows no fields of its own.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
