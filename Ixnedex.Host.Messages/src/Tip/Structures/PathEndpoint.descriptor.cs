/*
 * Exposes PathEndpoint to the message framework as a structure under the Domain category, with one
 * field descriptor per member. Each field descriptor reads and writes its value directly through
 * the matching PathEndpoint property. The queue size count can be read but not set, since it is
 * derived from the list.
 */
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PathEndpointDescriptor : StructureDescriptor<PathEndpoint>
    {
        public PathEndpointDescriptor()
            : base("PathEndpoint",
                   "Path Endpoint",
                   "A single endpoint of a path",
                   Ixnedex.Host.Messages.Tip.Categories.Domain)
        { }


        /// <summary>
        /// Fields are listed in the order Pack writes them: port number, then count, then the
        /// sizes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new PathEndpoint_PortNumFieldDescriptor(),
                    new PathEndpoint_QueueSizesCountFieldDescriptor(),
                    new PathEndpoint_QueueSizesFieldDescriptor()
                };
        }
    }

    internal class PathEndpoint_PortNumFieldDescriptor : FieldDescriptor<ushort, PathEndpoint>
    {
        public PathEndpoint_PortNumFieldDescriptor()
            : base("PortNum", "Port Num", "OLT port number")
        { }

        public override ushort GetValue(PathEndpoint parent)
        {
            return parent.PortNum;
        }

        public override void SetValue(PathEndpoint parent, ushort value)
        {
            parent.PortNum = value;
        }
    }

    internal class PathEndpoint_QueueSizesCountFieldDescriptor : FieldDescriptor<ushort, PathEndpoint>
    {
        /// <summary>
        /// This field is read-only because PathEndpoint.QueueSizesCount has no setter and changes
        /// only as QueueSizes changes.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public PathEndpoint_QueueSizesCountFieldDescriptor()
            : base("QueueSizesCount", "Queue Sizes Count", "Number of elements in Queue Sizes")
        {
        }

        public override ushort GetValue(PathEndpoint parent)
        {
            return parent.QueueSizesCount;
        }
    }

    internal class PathEndpoint_QueueSizesFieldDescriptor : FieldDescriptor<BoundedList<ushort>, PathEndpoint>
    {
        public PathEndpoint_QueueSizesFieldDescriptor()
            : base("QueueSizes", "Queue Sizes", "FIFO queue sizes")
        {
        }

        /// <summary>
        /// The list info gives 1000 as its upper figure, the same maximum PathEndpoint gives its
        /// list, and ties the list to the count field that precedes it on the wire.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<ushort>(null, 1000, new PathEndpoint_QueueSizesCountFieldDescriptor(), null);
        }

        public override BoundedList<ushort> GetValue(PathEndpoint parent)
        {
            return parent.QueueSizes;
        }

        public override void SetValue(PathEndpoint parent, BoundedList<ushort> value)
        {
            parent.QueueSizes = value;
        }
    }
}
