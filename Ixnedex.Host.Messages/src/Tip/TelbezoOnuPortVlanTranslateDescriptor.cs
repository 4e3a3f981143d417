/*
 * Registers TelbezoOnuPortVlanTranslate with the message framework and describes its three fields:
 * the default EtherType, the default VLAN tag and the list of translations. Each field descriptor
 * forwards GetValue and SetValue straight to the structure's property. As a result, the setters'
 * null checks, list-bound checks and PropertyChanged events apply to edits made through the
 * framework. The Mode value inherited from the base type is not listed; the structure pins it to
 * Translate.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Descriptor class for the TelbezoOnuPortVlanTranslate 
    /// structure
	/// </summary>
	internal class TelbezoOnuPortVlanTranslateDescriptor : StructureDescriptor<TelbezoOnuPortVlanTranslate>
    {
        /// <summary>
        /// Constructor that initializes the basic fields of the 
        /// structure descriptor.
        /// </summary>
		public TelbezoOnuPortVlanTranslateDescriptor()
            : base("TelbezoOnuPortVlanTranslate", "Telbezo ONU Port Vlan Translate", "Parameters for translate port VLAN mode", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Returns a list of descriptors describing the contents of the structure
        /// </summary>
        /// <returns>the full list of field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matches Pack: the two-byte EtherType, then the tag, then every translation
            // back to back with no count written before them.
            return new IFieldDescriptor[] {
                new TelbezoOnuPortVlanTranslate_DefaultEtherTypeFieldDescriptor(), 
                new TelbezoOnuPortVlanTranslate_DefaultTagFieldDescriptor(), 
                new TelbezoOnuPortVlanTranslate_TranslationsFieldDescriptor(), 
            };
        }
    }
	#region Descriptor Components
	
    /// <summary>
    /// Descriptor for the TelbezoOnuPortVlanTranslate.DefaultEtherType property
    /// </summary>
    internal class TelbezoOnuPortVlanTranslate_DefaultEtherTypeFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortVlanTranslate>
    {
        public TelbezoOnuPortVlanTranslate_DefaultEtherTypeFieldDescriptor()
            : base("DefaultEtherType", "Default Ether Type", "Default VLAN EtherType")
        {
        }

        public override ushort GetValue(TelbezoOnuPortVlanTranslate parent)
        {
            return parent.DefaultEtherType;
        }
        public override void SetValue(TelbezoOnuPortVlanTranslate parent, ushort value)
        {
            parent.DefaultEtherType = value;
        }
    }
	
    /// <summary>
    /// Descriptor for the TelbezoOnuPortVlanTranslate.DefaultTag property
    /// </summary>
    internal class TelbezoOnuPortVlanTranslate_DefaultTagFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuPortVlanTranslate>
    {
        public TelbezoOnuPortVlanTranslate_DefaultTagFieldDescriptor()
            : base("DefaultTag", "Default Tag", "Default VLAN tag")
        {
        }

        public override VlanTag GetValue(TelbezoOnuPortVlanTranslate parent)
        {
            return parent.DefaultTag;
        }
        /// <summary>
        /// DefaultTag cannot be null, or the setter throws ArgumentNullException. Its default
        /// instance comes from new VlanTag() in the structure's constructor.
        /// </summary>
        public override void SetValue(TelbezoOnuPortVlanTranslate parent, VlanTag value)
        {
            parent.DefaultTag = value;
        }
    }
	
    /// <summary>
    /// Descriptor for the TelbezoOnuPortVlanTranslate.Translations property
    /// </summary>
    internal class TelbezoOnuPortVlanTranslate_TranslationsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuPortVlanTranslation>, TelbezoOnuPortVlanTranslate>
    {
        public TelbezoOnuPortVlanTranslate_TranslationsFieldDescriptor()
            : base("Translations", "Translations", "VLAN translations")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // No bounds are passed, so the list length is set only by the data. Unpacking reads
            // translations until the stream ends, and the byte length grows by 8 per entry. For
            // example, 3 entries give 2 + 2 + 24 = 28 bytes.
            return new ListFieldInfo<TelbezoOnuPortVlanTranslation>(null, null, null, null);
        }
        
        public override BoundedList<TelbezoOnuPortVlanTranslation> GetValue(TelbezoOnuPortVlanTranslate parent)
        {
            return parent.Translations;
        }
        /// <summary>
        /// The Translations setter throws ArgumentException for a list whose MinimumEntries or
        /// MaximumEntries differ from those of the current list. CloneSpecific assigns a Clone of
        /// the existing list through this same setter.
        /// </summary>
        public override void SetValue(TelbezoOnuPortVlanTranslate parent, BoundedList<TelbezoOnuPortVlanTranslation> value)
        {
            parent.Translations = value;
        }
    }
	
	#endregion
}
