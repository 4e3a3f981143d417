/*
 * Describes the management object descriptor to the framework with a single field, Value. That
 * field is read and written through the property, so its setter still rejects null.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures {
    internal class TelbezoVarDescriptorManagementObjectDescriptor
            : StructureDescriptor<TelbezoVarDescriptorManagementObject> {
        /// <summary>
        /// Uses an empty description, the Misc category and null for the last argument.
        /// </summary>
        public TelbezoVarDescriptorManagementObjectDescriptor ()
            : base ("TelbezoVarDescriptorManagementObject", "TELBEZO Var Descriptor Management Object",
                "", Categories.Misc, null) {
            
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only Value is listed; the structure itself fixes Branch.
            IFieldDescriptor[] result = new IFieldDescriptor [1];
            result [0] = (IFieldDescriptor)new TelbezoVarDescriptorManagementObject_ValueFieldDescriptor ();
            return result;
        }
    }
    
    internal class TelbezoVarDescriptorManagementObject_ValueFieldDescriptor
    : FieldDescriptor<TelbezoManagementObjectBase, TelbezoVarDescriptorManagementObject> {
        public TelbezoVarDescriptorManagementObject_ValueFieldDescriptor ()
        : base ("Value", "Value", "") {
        }

        public override TelbezoManagementObjectBase GetValue(TelbezoVarDescriptorManagementObject parent) {
            return parent.Value;
        }
        
        /// <summary>
        /// Goes through the property setter, so assigning an unchanged object raises no
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(TelbezoVarDescriptorManagementObject parent, TelbezoManagementObjectBase value) {
            parent.Value = value;
        }
    }
}
