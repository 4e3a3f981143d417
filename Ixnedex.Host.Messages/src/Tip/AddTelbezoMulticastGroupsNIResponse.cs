/*
 * Response to message 324, which carries only the target ONU inherited from its base class.
 * Packing, unpacking, length and equality are all the base behaviour. Clone and ToDeleteResponse
 * copy TargetOnu by cloning it.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class AddTelbezoMulticastGroupsNIResponse : AddTelbezoMulticastGroupsNIResponseBase, IMessageResponse, IEquatable<AddTelbezoMulticastGroupsNIResponse>
    {
        public AddTelbezoMulticastGroupsNIResponse()
        {
        }

        /// <summary>
        /// Explicit so that 324 is reached only through IMessagePart; it must match the request and
        /// the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 324; }
        }

        public bool Equals(AddTelbezoMulticastGroupsNIResponse other)
        {
            if((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// TargetOnu is the only field to copy.
        /// </summary>
        public AddTelbezoMulticastGroupsNIResponse Clone()
        {
            var m = new AddTelbezoMulticastGroupsNIResponse();
            m.TargetOnu = TargetOnu.Clone();
            return m;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public DeleteTelbezoMulticastGroupsNIResponse ToDeleteResponse()
        {
            // Builds a delete response with a cloned TargetOnu and nothing else.
            var m = new DeleteTelbezoMulticastGroupsNIResponse();
            m.TargetOnu = TargetOnu.Clone();
            return m;
        }
    }
}
