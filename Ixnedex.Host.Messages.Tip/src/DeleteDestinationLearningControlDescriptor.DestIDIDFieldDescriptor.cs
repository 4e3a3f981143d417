/*
 * Exposes the destination ID of the delete-destination-learning-control messages as a named ushort
 * field that generic code can read and write without knowing the concrete message type. GetValue
 * and SetValue accept either the request or the response, test the runtime type, and forward to
 * its DestID property. Any other object raises ArgumentException, and a null parent raises
 * ArgumentNullException.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UtilityMessage = Ixnedex.Host.Messages.Utility;

namespace Ixnedex.Host.Messages.Tip
{
    partial class DeleteDestinationLearningControlDescriptor
    {
        private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "DestID"; }
            }

            public override string LongName
            {
                get { return "Dest I D"; }
            }

            public override string Description
            {
                get { return "Destination ID (must correspond to an existing destination)"; }
            }

            /// <summary>
            /// The request is tested before the response. Both are distinct sealed classes, so at
            /// most one test can match.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is DeleteDestinationLearningControlRequest)
                    return ((DeleteDestinationLearningControlRequest)parent).DestID;
                if (parent is DeleteDestinationLearningControlResponse)
                    return ((DeleteDestinationLearningControlResponse)parent).DestID;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes straight into the message's DestID. Since ushort already covers 0 to 65535,
            /// no range check is needed, and 0 is stored like any other value.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is DeleteDestinationLearningControlRequest)
                {
                    ((DeleteDestinationLearningControlRequest)parent).DestID = value;
                    return;
                }
                if (parent is DeleteDestinationLearningControlResponse)
                {
                    ((DeleteDestinationLearningControlResponse)parent).DestID = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
