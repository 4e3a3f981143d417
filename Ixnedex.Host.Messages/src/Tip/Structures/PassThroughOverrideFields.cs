/*
 * Describes the PassThroughOverride structure to the message framework under Categories.Orphan by
 * listing descriptors for its two fields, Vid and Action. Each field descriptor reads or writes
 * the matching property on a PassThroughOverride passed in, so its setters raise PropertyChanged
 * as usual.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PassThroughOverrideDescriptor : MessageFramework.StructureDescriptor<PassThroughOverride>
    {
        public PassThroughOverrideDescriptor()
            : base("PassThroughOverride", "Pass Through Override", "Single pass-through override (per VID)", Categories.Orphan, null)
        {
        }

        /// <summary>
        /// Yields Vid before Action, the same order in which Pack writes them, and builds a new
        /// descriptor pair on each call.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
        {
            yield return new PassThroughOverride_VidFieldDescriptor();
            yield return new PassThroughOverride_ActionFieldDescriptor();
        }
    }

    /// <summary>
    /// Vid
    /// uint16 VLAN ID to override
    /// </summary>
    internal class PassThroughOverride_VidFieldDescriptor : MessageFramework.FieldDescriptor<UInt16, PassThroughOverride>
    {
        public PassThroughOverride_VidFieldDescriptor()
            : base("Vid", "Vid", "VLAN ID to override")
        {
        }

        public override UInt16 GetValue(PassThroughOverride parent)
        {
            return parent.Vid;
        }

        public override void SetValue(PassThroughOverride parent, UInt16 value)
        {
            // Any UInt16 from 0 to 65535 is accepted, with no range check made here.
            parent.Vid = value;
        }
    }

    /// <summary>
    /// Action
    /// PassThroughAction Action to override with
    /// </summary>
    internal class PassThroughOverride_ActionFieldDescriptor : MessageFramework.FieldDescriptor<PassThroughAction, PassThroughOverride>
    {
        public PassThroughOverride_ActionFieldDescriptor()
            : base("Action", "Action", "Action to override with")
        {
        }

        public override PassThroughAction GetValue(PassThroughOverride parent)
        {
            return parent.Action;
        }

        public override void SetValue(PassThroughOverride parent, PassThroughAction value)
        {
            // Assigns through the Action property, so an unchanged value raises no
            // PropertyChanged.
            parent.Action = value;
        }
    }
}
