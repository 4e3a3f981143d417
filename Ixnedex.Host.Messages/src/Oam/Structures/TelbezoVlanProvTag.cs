using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Telbezo vlan prov tag
    /// </summary>
    [Serializable()]
    public class TelbezoVlanProvTag : TelbezoVlanProvBase, IEquatable<TelbezoVlanProvTag>
    {
        TelbezoVlanElement vlan;
    
        /// <summary>
        /// Initializes a new TelbezoVlanProvTag with the following defaults:
        ///     Mode: Tag
        /// </summary>
        public TelbezoVlanProvTag()
            : base()
        {
            vlan = new TelbezoVlanElement();
            // Set through base because the overriding Mode setter only checks the value and never
            // stores it.
            base.Mode = TelbezoVlanMode.Tag;
        }

        /// <summary>
        /// Initializes a new TelbezoVlanProvTag with the specified values
        /// </summary>
        public TelbezoVlanProvTag(TelbezoVlanElement vlan)
                    : this()
        {
            // Passes through the Vlan setter, so a null argument throws ArgumentNullException
            // instead of leaving a null element.
            Vlan = vlan;
        }

        /// <summary>
        /// Tag
        /// </summary>
        public TelbezoVlanElement Vlan {
            get {
                return vlan;
            }
            set {
                // Assigning the same instance is a no-op and raises no change notification.
                if ((object)value == (object)Vlan)
                {
                    return;
                }
    
                // Null is rejected so that Pack, Equals and Clone can always dereference Vlan.
                if ((object)value == null)
                {
                    throw new ArgumentNullException();
                }
    
                vlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlan"));
            }
        }

        /// <summary>
        /// TELBEZO VLAN Mode - 0x01  Tag
        /// Mode cannot be changed for this type of Classifier
        /// </summary>
        /// <exception cref="MessageFrameworkOperationException">Classifier value cannot be changed from Tag</exception>
        public override TelbezoVlanMode Mode
        {
            get
            {
                return base.Mode;
            }
            set
            {
                // Only Tag is accepted, and assigning it changes nothing because base already
                // holds Tag.
                if (value != TelbezoVlanMode.Tag)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Tag");
                }
            }
        }

        /// <summary>
        /// Test if two TelbezoVlanProvTags are equal
        /// </summary>
        /// <param name="other">The TelbezoVlanProvTag to compare</param>
        /// <returns>True if the objects are equal</returns>
        public bool Equals(TelbezoVlanProvTag other)
        {
            if ((object)other == null)
            {
                return false;
            }
    
            // Vlan is compared by value through its own Equals, not by reference.
            return base.Equals(other)
                   &&
                   Vlan.Equals(other.Vlan);
        }
    
        /// <summary>
        /// Test if two TelbezoVlanProvBases are equal
        /// </summary>
        /// <param name="other">The TelbezoVlanProvBase to compare</param>
        /// <returns>True if the objects are equal</returns>
        public override bool Equals(TelbezoVlanProvBase other)
        {
            // A base instance of another subtype is never equal, even if the mode byte happens to
            // match.
            if((object)other == null || !typeof(TelbezoVlanProvTag).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
    
            return Equals((TelbezoVlanProvTag)other);
        }
    
        /// <summary>
        /// Pack the structure into a sequence of bytes using the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write to the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            // The VLAN element follows the base fields; this order must match
            // UnpackClassifiedFields.
            Vlan.Pack(writer); 
        }
    
        /// <summary>
        /// Create a copy-by-value of a TelbezoVlanProvTag object.
        /// </summary>
        /// <returns>A copy-by-value of a TelbezoVlanProvTag object</returns>
        public TelbezoVlanProvTag CloneSpecific()
        {
            TelbezoVlanProvTag copy = new TelbezoVlanProvTag();

            // The element is cloned so that the copy and the source never share a mutable Vlan.
            copy.Vlan = Vlan.Clone();

            return copy;
        }

        /// <summary>
        /// The length in bytes for classified fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;

            // A fixed four bytes for the VLAN element; this must stay in step with what
            // TelbezoVlanElement.Pack writes.
            length += 4;

            return length;
        }

        /// <summary>
        /// Unpack the classified fields
        /// </summary>
        /// <param name="reader">The BinaryReader used to read from the stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Vlan
            try {
                // Fills the existing element in place rather than replacing it, so no
                // property-change event is raised for Vlan.
                Vlan.Unpack(reader); 
            } catch(MessageUnpackException ex) {
                // Rewraps the failure under "Vlan" while keeping the inner failure path, so the
                // error names the nested field.
                throw new MessageUnpackException("Vlan", ex.FailurePath);
            }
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

    internal class TelbezoVlanProvTagDescriptor : StructureDescriptor<TelbezoVlanProvTag>
    {
        public TelbezoVlanProvTagDescriptor()
            : base("TelbezoVlanProvTag",
                   "TELBEZO Vlan Prov Tag",
                   "",
                   Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoVlanProvTag_VlanFieldDescriptor()
            };
        }
    }

    internal class TelbezoVlanProvTag_VlanFieldDescriptor : FieldDescriptor<TelbezoVlanElement, TelbezoVlanProvTag>
    {
        public TelbezoVlanProvTag_VlanFieldDescriptor()
            : base("Vlan",
                   "VLAN",
                   "")
        {
        }

        public override TelbezoVlanElement GetValue(TelbezoVlanProvTag parent)
        {
            return parent.Vlan;
        }

        public override void SetValue(TelbezoVlanProvTag parent, TelbezoVlanElement value)
        {
            parent.Vlan = value;
        }
    }
}
