/*
 * Describes the OltIgmpGroupFifoState structure to the message framework: its name, display name
 * and Igmp category. Three field descriptors read and write GroupId, FifoIdx and JoinWay on an
 * instance, listed in GetFields in the structure's Pack order.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class OltIgmpGroupFifoStateDescriptor : StructureDescriptor<OltIgmpGroupFifoState>
    {
        public OltIgmpGroupFifoStateDescriptor()
            : base("OltIgmpGroupFifoState", "OLT IGMP Group Fifo State", "Per-IGMP group state", Categories.Igmp, null)
        {
        }

        /// <summary>
        /// Each call returns new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltIgmpGroupFifoState_GroupIdFieldDescriptor(), 
                new OltIgmpGroupFifoState_FifoIdxFieldDescriptor(), 
                new OltIgmpGroupFifoState_JoinWayFieldDescriptor(), 
            };
        }
    }

    /// <summary>
    /// GroupId is typed as the label base class, so any label subclass passes through GetValue and
    /// SetValue. SetValue goes through the property, which rejects null.
    /// </summary>
    internal class OltIgmpGroupFifoState_GroupIdFieldDescriptor : FieldDescriptor<MulticastGroupLabelBase, OltIgmpGroupFifoState>
    {
        public OltIgmpGroupFifoState_GroupIdFieldDescriptor()
            : base("GroupId", "Group ID", "Mutlicast group label")
        {
        }

        public override MulticastGroupLabelBase GetValue(OltIgmpGroupFifoState parent) { return parent.GroupId; }
        public override void SetValue(OltIgmpGroupFifoState parent, MulticastGroupLabelBase value) { parent.GroupId = value; }
    }

    /// <summary>
    /// FifoIdx is a 16-bit unsigned value, matching the two bytes it takes when packed.
    /// </summary>
    internal class OltIgmpGroupFifoState_FifoIdxFieldDescriptor : FieldDescriptor<ushort, OltIgmpGroupFifoState>
    {
        public OltIgmpGroupFifoState_FifoIdxFieldDescriptor()
            : base("FifoIdx", "Fifo Idx", "FIFO queue index")
        {
        }

        public override ushort GetValue(OltIgmpGroupFifoState parent) { return parent.FifoIdx; }
        public override void SetValue(OltIgmpGroupFifoState parent, ushort value) { parent.FifoIdx = value; }
    }

    internal class OltIgmpGroupFifoState_JoinWayFieldDescriptor : FieldDescriptor<OltIgmpJoinWay, OltIgmpGroupFifoState>
    {
        public OltIgmpGroupFifoState_JoinWayFieldDescriptor()
            : base("JoinWay", "Join Way", "Join mode for the IGMP group")
        {
        }

        public override OltIgmpJoinWay GetValue(OltIgmpGroupFifoState parent) { return parent.JoinWay; }
        public override void SetValue(OltIgmpGroupFifoState parent, OltIgmpJoinWay value) { parent.JoinWay = value; }
    }
}
