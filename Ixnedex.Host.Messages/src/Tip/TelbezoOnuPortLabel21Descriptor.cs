/*
 * Exposes TelbezoOnuPortLabel21 to the message framework as a structure with four editable fields.
 * GetFields returns one descriptor for each property declared by the 2.1 label itself, in the
 * order Pack writes them after the base part. Each descriptor's GetValue and SetValue pass
 * straight through to the property, so the property setters keep enforcing their rules and raising
 * change events. TargetMac and Version, which the class inherits, are not listed here, and the
 * structure itself keeps Version fixed at Telbezo21.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Descriptor class for the TelbezoOnuPortLabel21 
    /// structure
	/// </summary>
	internal class TelbezoOnuPortLabel21Descriptor : StructureDescriptor<TelbezoOnuPortLabel21>
    {
        /// <summary>
        /// Constructor that initializes the basic fields of the 
        /// structure descriptor.
        /// </summary>
		public TelbezoOnuPortLabel21Descriptor()
            : base("TelbezoOnuPortLabel21", "Telbezo Onu Port Label 21", "TELBEZO 2.1 ONU Port Label", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Returns a list of descriptors describing the contents of the structure
        /// </summary>
        /// <returns>the full list of field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Label, Type and Options add one byte each and PortNumber adds two, which gives the 5
            // bytes that GetSpecificByteLength reports (1 + 1 + 1 + 2).
            return new IFieldDescriptor[] {
                new TelbezoOnuPortLabel21_LabelFieldDescriptor(), 
                new TelbezoOnuPortLabel21_TypeFieldDescriptor(), 
                new TelbezoOnuPortLabel21_OptionsFieldDescriptor(), 
                new TelbezoOnuPortLabel21_PortNumberFieldDescriptor(), 
            };
        }
    }
	#region Descriptor Components
	
    /// <summary>
    /// Descriptor for the TelbezoOnuPortLabel21.Label property
    /// </summary>
    internal class TelbezoOnuPortLabel21_LabelFieldDescriptor : FieldDescriptor<Telbezo21OnuInstanceLabel, TelbezoOnuPortLabel21>
    {
        public TelbezoOnuPortLabel21_LabelFieldDescriptor()
            : base("Label", "Label", "TELBEZO ONU Instance Label")
        {
        }

        public override Telbezo21OnuInstanceLabel GetValue(TelbezoOnuPortLabel21 parent)
        {
            return parent.Label;
        }
        /// <summary>
        /// The setter raises PropertyChanged("Label") only when the value differs from the stored
        /// one. Pack writes the value with a (byte) cast, and unpacking reads it back from one
        /// byte.
        /// </summary>
        public override void SetValue(TelbezoOnuPortLabel21 parent, Telbezo21OnuInstanceLabel value)
        {
            parent.Label = value;
        }
    }
	
    /// <summary>
    /// Descriptor for the TelbezoOnuPortLabel21.Type property
    /// </summary>
    internal class TelbezoOnuPortLabel21_TypeFieldDescriptor : FieldDescriptor<Telbezo21OnuPortType, TelbezoOnuPortLabel21>
    {
        public TelbezoOnuPortLabel21_TypeFieldDescriptor()
            : base("Type", "Type", "TELBEZO ONU Port Type")
        {
        }

        public override Telbezo21OnuPortType GetValue(TelbezoOnuPortLabel21 parent)
        {
            return parent.Type;
        }
        /// <summary>
        /// Type works the same way as Label: it is stored as the enum, packed as a single byte, and
        /// no event is raised when the value is unchanged.
        /// </summary>
        public override void SetValue(TelbezoOnuPortLabel21 parent, Telbezo21OnuPortType value)
        {
            parent.Type = value;
        }
    }
	
    /// <summary>
    /// Descriptor for the TelbezoOnuPortLabel21.Options property
    /// </summary>
    internal class TelbezoOnuPortLabel21_OptionsFieldDescriptor : FieldDescriptor<Telbezo21OnuPortLabelOptions, TelbezoOnuPortLabel21>
    {
        public TelbezoOnuPortLabel21_OptionsFieldDescriptor()
            : base("Options", "Options", "TELBEZO ONU Port Label Options")
        {
        }

        public override Telbezo21OnuPortLabelOptions GetValue(TelbezoOnuPortLabel21 parent)
        {
            return parent.Options;
        }
        /// <summary>
        /// Options must not be null, or the setter throws ArgumentNullException. Passing the
        /// instance that is already held returns without an event.
        /// </summary>
        public override void SetValue(TelbezoOnuPortLabel21 parent, Telbezo21OnuPortLabelOptions value)
        {
            parent.Options = value;
        }
    }
	
    /// <summary>
    /// Descriptor for the TelbezoOnuPortLabel21.PortNumber property
    /// </summary>
    internal class TelbezoOnuPortLabel21_PortNumberFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortLabel21>
    {
        public TelbezoOnuPortLabel21_PortNumberFieldDescriptor()
            : base("PortNumber", "Port Number", "TELBEZO ONU Port Number")
        {
        }

        public override ushort GetValue(TelbezoOnuPortLabel21 parent)
        {
            return parent.PortNumber;
        }
        /// <summary>
        /// PortNumber covers 0 to 65535, and BinaryWriter writes it as two little-endian bytes. The
        /// structure's default is 0.
        /// </summary>
        public override void SetValue(TelbezoOnuPortLabel21 parent, ushort value)
        {
            parent.PortNumber = value;
        }
    }
	
	#endregion
}
