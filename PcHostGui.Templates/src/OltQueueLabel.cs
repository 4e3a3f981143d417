/*
 * Names an OLT queue by path endpoint and queue index. It converts to and from the message-layer
 * label and orders labels by endpoint, then by queue index.
 */
using System;
using Utilities.ExtensibleObject;
using Msg = Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel;

namespace PcHostGui.Templates
{
    /// <summary>
    /// Encapsulates a path endpoint id and a logical queue index.
    /// </summary>
    [Serializable]
    public class OltQueueLabel : ExtensibleObject, IComparable
    {
        public ushort PathEndpointID;
        public ushort QueueIndex;

        public OltQueueLabel()
            : base()
        { }

        public OltQueueLabel(ushort pathEndpointID, ushort queueIdx)
        {
            PathEndpointID = pathEndpointID;
            QueueIndex = queueIdx;
        }

        #region Msg Conversion

        /// <summary>
        /// Maps the local field names onto the message structure's field names.
        /// </summary>
        public Msg ToMsgLabel()
        {
            return new Msg() { PathEndpoint = PathEndpointID, QueueIndex = QueueIndex };
        }

        public static OltQueueLabel FromMsgLabel(Msg label)
        {
            return new OltQueueLabel(label.PathEndpoint, label.QueueIndex);
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format("{0}.{1}", PathEndpointID, QueueIndex);
        }

        /// <summary>
        /// ushort values are widened to int before subtracting, so the result cannot overflow. For
        /// example, 3.1 against 3.5 gives -4. A null or non-label argument returns 0, as if equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            OltQueueLabel other = obj as OltQueueLabel;
            if (other == null)
                return 0;
            if (PathEndpointID == other.PathEndpointID)
                return QueueIndex - other.QueueIndex;
            return PathEndpointID - other.PathEndpointID;
        }

        #endregion
    }
}
