/*
 * Response to message 693 with an empty body. Pack and Unpack move no bytes, GetByteLength is
 * zero, any two non-null instances are equal, and Clone returns a fresh instance.
 */
using System;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using System.IO;
using Utilities;



namespace Ixnedex.Host.Messages.Tip
{
    public class SetGlobalClearAllProvisionOptionsResponse
        : PackableNotifyBase
        , IMessageResponse
        , ICloneable
        , IEquatable<SetGlobalClearAllProvisionOptionsResponse>
    {
        public SetGlobalClearAllProvisionOptionsResponse()
        {}

        /// <summary>
        ///   Gets the Message ID
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            // Matches the request's ID 693 and the ID under which the descriptor registers this
            // type together with the request.
            get { return (ushort)693; }
        }

        public bool Equals(SetGlobalClearAllProvisionOptionsResponse other)
        {
            if (other == null)
                return false;
            return true;
        }
        
        public override void Pack(BinaryWriter writer)
        {
        }
        
        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }

        /// <summary>
        /// With no fields there is nothing to copy, so a new instance is already a full copy.
        /// </summary>
        public SetGlobalClearAllProvisionOptionsResponse Clone()
        {
            SetGlobalClearAllProvisionOptionsResponse ret = new SetGlobalClearAllProvisionOptionsResponse();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
