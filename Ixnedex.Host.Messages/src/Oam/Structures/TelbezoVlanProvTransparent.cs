using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Telbezo vlan prov transparent
    /// </summary>
    [Serializable()]
    public class TelbezoVlanProvTransparent : TelbezoVlanProvBase, IEquatable<TelbezoVlanProvTransparent>
    {
        /// <summary>
        /// Initializes a new TelbezoVlanProvTransparent with the following defaults:
        ///     Mode: Transparent
        /// </summary>
        public TelbezoVlanProvTransparent()
            : base()
        {
            // The mode is written through base directly because this type's own Mode setter only
            // accepts Transparent and never stores anything.
            base.Mode = TelbezoVlanMode.Transparent;
        }
    
        /// <summary>
        /// TELBEZO VLAN Mode - 0x00  Transparent
        /// Mode cannot be changed for this type of Classifier
        /// </summary>
        /// <exception cref="MessageFrameworkOperationException">Classifier value cannot be changed from Transparent</exception>
        public override TelbezoVlanMode Mode
        {
            get
            {
                return base.Mode;
            }
            set
            {
                // Any value other than zero (Transparent) is rejected; assigning Transparent is
                // accepted but does nothing, since base already holds that mode.
                if ((byte)value != 0)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Transparent");
                }
            }
        }

        /// <summary>
        /// Test if two TelbezoVlanProvTransparents are equal
        /// </summary>
        /// <param name="other">The TelbezoVlanProvTransparent to compare</param>
        /// <returns>True if the objects are equal</returns>
        public bool Equals(TelbezoVlanProvTransparent other)
        {
            if ((object)other == null)
            {
                return false;
            }
    
            return base.Equals(other);
        }
    
        /// <summary>
        /// Test if two TelbezoVlanProvBases are equal
        /// </summary>
        /// <param name="other">The TelbezoVlanProvBase to compare</param>
        /// <returns>True if the objects are equal</returns>
        public override bool Equals(TelbezoVlanProvBase other)
        {
            // Only a TelbezoVlanProvTransparent or a subclass can be equal, so a base instance with
            // the same mode still compares unequal.
            if((object)other == null || !typeof(TelbezoVlanProvTransparent).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
    
            return Equals((TelbezoVlanProvTransparent)other);
        }
    
        /// <summary>
        /// Pack the structure into a sequence of bytes using the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the base fields are written; Transparent carries no payload, which matches
            // GetSpecificByteLength returning zero.
            base.Pack(writer);        
        }
    
        /// <summary>
        /// Create a copy-by-value of a TelbezoVlanProvTransparent object.
        /// </summary>
        /// <returns>A copy-by-value of a TelbezoVlanProvTransparent object</returns>
        public TelbezoVlanProvTransparent CloneSpecific()
        {
            // No fields are copied because the mode is fixed by the constructor and there is no
            // other state of its own.
            TelbezoVlanProvTransparent copy = new TelbezoVlanProvTransparent();

            return copy;
        }

        /// <summary>
        /// The length in bytes for classified fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // Zero specific bytes, so the packed size is whatever the base contributes.
            var length = 0;

            return length;
        }

        /// <summary>
        /// Unpack the classified fields
        /// </summary>
        /// <param name="reader">The BinaryReader used to read from the stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoVlanProvTransparentDescriptor : StructureDescriptor<TelbezoVlanProvTransparent>
    {
        public TelbezoVlanProvTransparentDescriptor()
            : base("TelbezoVlanProvTransparent",
                   "TELBEZO Vlan Prov Transparent",
                   "",
                   Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // An empty field list, as Transparent exposes no editable fields beyond the mode.
            return new IFieldDescriptor[]{    
            };
        }
    }
}
