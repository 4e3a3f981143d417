/*
 * Holds the reply to the static-IP set request: a single target MAC that SendResult compares with
 * the request's Target. It packs to 6 bytes, and it can be cloned or turned into the matching
 * delete response.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed partial class SetL3StaticIPResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetL3StaticIPResponse>
    {
        private MacAddress target;
        public SetL3StaticIPResponse()
        {
            target = new MacAddress();
        }
        public MacAddress Target
        {
            get { return target; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }
        /// <summary>
        /// Same identifier as SetL3StaticIPRequest, which pairs the two messages.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x00AC; } }
        public bool Equals(SetL3StaticIPResponse other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target);
        }

        public override void Pack(BinaryWriter writer)
        {
		    Target.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
		    Target.Unpack(reader);
        }
        public int GetByteLength() {
            int retVal = 0;
            // Only the MAC is counted, 6 bytes, matching the single Pack call.
            retVal += 6;
            return retVal;
        }
        public SetL3StaticIPResponse Clone()
        {
            SetL3StaticIPResponse retVal = new SetL3StaticIPResponse();
            retVal.Target = (MacAddress)Target.Clone();
            return retVal;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    public sealed partial class SetL3StaticIPResponse
    {
        /// <summary>
        /// Creates a matching set L3 static IP delete response.
        /// </summary>
        public DeleteL3StaticIPResponse ToDeleteResponse()
        {
            DeleteL3StaticIPResponse retVal = new DeleteL3StaticIPResponse();
            // The MAC is cloned so the delete response owns its own copy.
            retVal.Target = (MacAddress)Target.Clone();
            return retVal;
        }
    }
}
