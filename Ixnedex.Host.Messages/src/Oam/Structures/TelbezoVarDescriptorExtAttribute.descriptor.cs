/*
 * Registers TelbezoVarDescriptorExtAttribute as a Misc structure whose only listed field is Leaf,
 * a TelbezoLeafExtAttribute packed as a UInt16. Branch is not listed, because the structure fixes
 * it to ExtAttribute and throws on any other value.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    
    internal class TelbezoVarDescriptorExtAttributeDescriptor : StructureDescriptor<TelbezoVarDescriptorExtAttribute>
    {
        public TelbezoVarDescriptorExtAttributeDescriptor() : base(
			"TelbezoVarDescriptorExtAttribute",
            "TELBEZO Var Descriptor Ext Attribute",
            "",
            Categories.Misc,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
				new TelbezoVarDescriptorExtAttribute_LeafFieldDescriptor(),
            };
        }
    }

	#region Fields
	
	internal class TelbezoVarDescriptorExtAttribute_LeafFieldDescriptor : FieldDescriptor<TelbezoLeafExtAttribute, TelbezoVarDescriptorExtAttribute>
    {
        public TelbezoVarDescriptorExtAttribute_LeafFieldDescriptor() : base(
			"Leaf",
            "Leaf",
            "")
        {
        }

		/// <summary>
		/// Returns the stored enum, which starts as End when the parent is default-constructed.
		/// </summary>
		public override TelbezoLeafExtAttribute GetValue(TelbezoVarDescriptorExtAttribute parent)
        {
            return parent.Leaf;
        }
		
        /// <summary>
        /// The Leaf setter returns without raising PropertyChanged when the value equals the
        /// current one; any other value is stored and announced.
        /// </summary>
        public override void SetValue(TelbezoVarDescriptorExtAttribute parent, TelbezoLeafExtAttribute value)
        {
            parent.Leaf = value;
        }

    }
	
	#endregion
}
