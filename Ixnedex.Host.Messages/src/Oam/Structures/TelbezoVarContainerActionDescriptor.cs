/*
 * Describes the action container to the framework with one field descriptor, Action, whose getter
 * and setter go through the container's property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures {
    internal class TelbezoVarContainerActionDescriptor
            : StructureDescriptor<TelbezoVarContainerAction> {
        public TelbezoVarContainerActionDescriptor ()
            : base ("TelbezoVarContainerAction", "TELBEZO Var Container Action",
                "", Categories.Misc, null) {
            
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A single field; Branch is not listed.
            IFieldDescriptor[] result = new IFieldDescriptor [1];
            result [0] = (IFieldDescriptor)new TelbezoVarContainerAction_ActionFieldDescriptor ();
            return result;
        }
    }
    
    internal class TelbezoVarContainerAction_ActionFieldDescriptor
    : FieldDescriptor<TelbezoActionValueBase, TelbezoVarContainerAction> {
        public TelbezoVarContainerAction_ActionFieldDescriptor ()
        : base ("Action", "Action", "") {
        }

        /// <summary>
        /// Returns the current action object itself.
        /// </summary>
        public override TelbezoActionValueBase GetValue(TelbezoVarContainerAction parent) {
            return parent.Action;
        }
        
        /// <summary>
        /// Passing null reaches the container's setter, which throws ArgumentNullException.
        /// </summary>
        public override void SetValue(TelbezoVarContainerAction parent, TelbezoActionValueBase value) {
            parent.Action = value;
        }
    }
}
