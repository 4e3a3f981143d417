/*
 * Describes the PortStatisticsParams structure to the message framework. It supplies a
 * structure-level name, display name, description and category, plus one field descriptor per
 * counter. Each field descriptor reads and writes a single counter through its public property.
 * GetFields lists the descriptors in the same order the structure packs its counters.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Structure descriptor bound to PortStatisticsParams. It passes only fixed metadata to its
    /// base and provides the field list, and it holds no state of its own.
    /// </summary>
    internal class PortStatisticsParamsDescriptor : StructureDescriptor<PortStatisticsParams>
    {

        /// <summary>
        /// The name argument matches the structure's class name, and the category places it under
        /// Statistics. lengthFieldInfo is null: the structure's size is fixed at 192 bytes by its
        /// own GetByteLength rather than by any length field.
        /// </summary>
        public PortStatisticsParamsDescriptor()
            : base(
                name: "PortStatisticsParams", 
                displayName: "Port Statistics Params", 
                description: "Port statistics information", 
                category: Categories.Statistics,
                lengthFieldInfo:null)
        {}

        /// <summary>
        /// Returns the 24 field descriptors in wire order, matching Pack and Unpack. Any consumer
        /// that pairs this list with packed bytes by position relies on that order, so a reordering
        /// here must be mirrored in the structure.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array and new descriptor instances are created on every call, so callers
            // receive independent objects each time.
            return new IFieldDescriptor[]
            {
                new PortStatisticsParams_OctetsTransferredFieldDescriptor(),
                new PortStatisticsParams_TotalFramesTransferredFieldDescriptor(),
                new PortStatisticsParams_UnicastFramesTransferredFieldDescriptor(),
                new PortStatisticsParams_BroadcastFramesTransferredFieldDescriptor(),
                new PortStatisticsParams_MulticastFramesTransferredFieldDescriptor(),
                new PortStatisticsParams_Crc32ErrorsFieldDescriptor(),
                new PortStatisticsParams_UndersizeFramesFieldDescriptor(),
                new PortStatisticsParams_OversizeFramesFieldDescriptor(),
                new PortStatisticsParams_CollisionsFieldDescriptor(),
                new PortStatisticsParams_B64OctetFramesFieldDescriptor(),
                new PortStatisticsParams_B65to127OctetFramesFieldDescriptor(),
                new PortStatisticsParams_B128to255OctetFramesFieldDescriptor(),
                new PortStatisticsParams_B256to511OctetFramesFieldDescriptor(),
                new PortStatisticsParams_B512to1023OctetFramesFieldDescriptor(),
                new PortStatisticsParams_B1024to1518OctetFramesFieldDescriptor(),
                new PortStatisticsParams_B1519orMoreOctetFramesFieldDescriptor(),
                new PortStatisticsParams_FramesDroppedFieldDescriptor(),
                new PortStatisticsParams_OctetsDroppedFieldDescriptor(),
                new PortStatisticsParams_OctetsDelayedFieldDescriptor(),
                new PortStatisticsParams_OctetsGrantedFieldDescriptor(),
                new PortStatisticsParams_OctetsGrantedButUnusedFieldDescriptor(),
                new PortStatisticsParams_Crc8errorsFieldDescriptor(),
                new PortStatisticsParams_PauseFramesFieldDescriptor(),
                new PortStatisticsParams_LineCodeViolationsFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Field descriptor for one ulong counter. The name must equal the property name on
    /// PortStatisticsParams, while displayName and description are text for presentation. Each of
    /// the remaining descriptor classes below repeats this shape for a different counter.
    /// </summary>
    class PortStatisticsParams_OctetsTransferredFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_OctetsTransferredFieldDescriptor() : base(
            name: "OctetsTransferred",
            displayName: "Octets Transferred",
            description: "Octets Transferred")
            {}

        /// <summary>
        /// Reads the counter through the property getter. The parent argument is dereferenced
        /// directly, so it must not be null.
        /// </summary>
        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.OctetsTransferred;
        }

        /// <summary>
        /// Writes through the property setter, so an equal value is ignored and a changed value
        /// raises the structure's change notification.
        /// </summary>
        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.OctetsTransferred = value;
        }
    }

    /// <summary>
    /// Same pattern for the second counter in wire order, at byte offset 8.
    /// </summary>
    class PortStatisticsParams_TotalFramesTransferredFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_TotalFramesTransferredFieldDescriptor() : base(
            name: "TotalFramesTransferred",
            displayName: "Total Frames Transferred",
            description: "Total Frames Transferred")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.TotalFramesTransferred;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.TotalFramesTransferred = value;
        }
    }

    class PortStatisticsParams_UnicastFramesTransferredFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_UnicastFramesTransferredFieldDescriptor() : base(
            name: "UnicastFramesTransferred",
            displayName: "Unicast Frames Transferred",
            description: "Unicast Frames Transferred")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.UnicastFramesTransferred;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.UnicastFramesTransferred = value;
        }
    }

    class PortStatisticsParams_BroadcastFramesTransferredFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_BroadcastFramesTransferredFieldDescriptor() : base(
            name: "BroadcastFramesTransferred",
            displayName: "Broadcast Frames Transferred",
            description: "Broadcast Frames Transferred")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.BroadcastFramesTransferred;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.BroadcastFramesTransferred = value;
        }
    }

    class PortStatisticsParams_MulticastFramesTransferredFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_MulticastFramesTransferredFieldDescriptor() : base(
            name: "MulticastFramesTransferred",
            displayName: "Multicast Frames Transferred",
            description: "Multicast Frames Transferred")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.MulticastFramesTransferred;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.MulticastFramesTransferred = value;
        }
    }

    /// <summary>
    /// The description here uses upper case and differs from the display name, which is mixed case.
    /// Both strings reach whatever presents the metadata exactly as written.
    /// </summary>
    class PortStatisticsParams_Crc32ErrorsFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_Crc32ErrorsFieldDescriptor() : base(
            name: "Crc32Errors",
            displayName: "Crc32 Errors",
            description: "CRC32 Errors")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.Crc32Errors;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.Crc32Errors = value;
        }
    }

    class PortStatisticsParams_UndersizeFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_UndersizeFramesFieldDescriptor() : base(
            name: "UndersizeFrames",
            displayName: "Undersize Frames",
            description: "Undersize Frames")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.UndersizeFrames;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.UndersizeFrames = value;
        }
    }

    class PortStatisticsParams_OversizeFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_OversizeFramesFieldDescriptor() : base(
            name: "OversizeFrames",
            displayName: "Oversize Frames",
            description: "Oversize Frames")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.OversizeFrames;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.OversizeFrames = value;
        }
    }

    /// <summary>
    /// Collisions is the ninth counter in wire order, at byte offset 64.
    /// </summary>
    class PortStatisticsParams_CollisionsFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_CollisionsFieldDescriptor() : base(
            name: "Collisions",
            displayName: "Collisions",
            description: "Collisions")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.Collisions;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            parent.Collisions = value;
        }
    }

    /// <summary>
    /// Descriptor for the first b-prefixed counter, at byte offset 72. Its description text differs
    /// from its display name.
    /// </summary>
    class PortStatisticsParams_B64OctetFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
    {
        public PortStatisticsParams_B64OctetFramesFieldDescriptor() : base(
            name: "B64OctetFrames",
            displayName: "B64 Octet Frames",
            description: "64 Octet Frames Received")
            {}

        public override ulong GetValue(PortStatisticsParams parent)
        {
            return parent.B64OctetFrames;
        }

        public override void SetValue(PortStatisticsParams parent, ulong value)
        {
            // As in every descriptor here, setting the value goes through the property, so it
            // behaves exactly like assigning B64OctetFrames directly.
            parent.B64OctetFrames = value;
        }
    }
}
