/*
 * Holds the reply to the queue-SLA set request, which carries only the queue label the device
 * echoes back. Pack, Unpack, byte length and equality all go through Target alone. ToGetRequest
 * turns the reply into a get request for the same queue, and SetQueueSlaDescriptor exposes it as
 * its response converter.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetQueueSlaResponse : PackableBase, IMessageResponse, IEquatable<SetQueueSlaResponse>
    {
        /// <summary>
        /// Never null: seeded in the constructor and guarded by the setter, so the members below
        /// use it unchecked.
        /// </summary>
        private OltQueueLabel target;


        public SetQueueSlaResponse()
        {
            target = new OltQueueLabel();
        }


        public OltQueueLabel Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }


        ushort IMessagePart.MessageID
        {
            get
            {
                return 384;
            }
        }


        #region IEquatable<SetQueueSlaResponse> Members

        public bool Equals(SetQueueSlaResponse other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target);
        }

        #endregion IEquatable<SetQueueSlaResponse> Members


        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the label object the constructor created, so the input must follow the
            // layout Pack writes.
            Target.Unpack(reader);
        }

        #endregion IPackable Members


        #region IHasByteLength Members

        public int GetByteLength()
        {
            int result = 0;
            // The length is delegated to the label, which matches Pack, since Pack writes only the
            // label.
            result += Target.GetByteLength();
            return result;
        }

        #endregion IHasByteLength Members


        public SetQueueSlaResponse Clone()
        {
            SetQueueSlaResponse result = new SetQueueSlaResponse();
            result.Target = this.Target.Clone();
            return result;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members

        public GetQueueSlaRequest ToGetRequest()
        {
            // The get request is filled with Target only, since this response carries nothing
            // else.
            GetQueueSlaRequest result = new GetQueueSlaRequest();
            // Clones the label so the new get request and this response do not share one Target
            // object.
            result.Target = this.Target.Clone();
            return result;
        }

    }
}
