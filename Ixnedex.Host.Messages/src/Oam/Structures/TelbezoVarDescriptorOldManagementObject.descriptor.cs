/*
 * Registers TelbezoVarDescriptorOldManagementObject as a Misc structure with one field, Value,
 * typed as TelbezoOldManagementObjectBase so it may hold any subclass. The parent starts with a
 * TelbezoOldManagementObjectUnknown and keeps its Branch fixed to OldManagementObject, so Branch
 * is not listed.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    
    internal class TelbezoVarDescriptorOldManagementObjectDescriptor : StructureDescriptor<TelbezoVarDescriptorOldManagementObject>
    {
        public TelbezoVarDescriptorOldManagementObjectDescriptor() : base(
			"TelbezoVarDescriptorOldManagementObject",
            "TELBEZO Var Descriptor Old Management Object",
            "",
            Categories.Misc,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
				new TelbezoVarDescriptorOldManagementObject_ValueFieldDescriptor(),
            };
        }
    }

	#region Fields
	
	internal class TelbezoVarDescriptorOldManagementObject_ValueFieldDescriptor : FieldDescriptor<TelbezoOldManagementObjectBase, TelbezoVarDescriptorOldManagementObject>
    {
        public TelbezoVarDescriptorOldManagementObject_ValueFieldDescriptor() : base(
			"Value",
            "Value",
            "")
        {
        }

		/// <summary>
		/// Returns the held object itself, not a copy; edits through it change the parent.
		/// </summary>
		public override TelbezoOldManagementObjectBase GetValue(TelbezoVarDescriptorOldManagementObject parent)
        {
            return parent.Value;
        }
		
        /// <summary>
        /// Null throws ArgumentNullException and the same instance is ignored; unlike the byte-list
        /// setters, no bound check applies.
        /// </summary>
        public override void SetValue(TelbezoVarDescriptorOldManagementObject parent, TelbezoOldManagementObjectBase value)
        {
            parent.Value = value;
        }

    }
	
	#endregion
}
