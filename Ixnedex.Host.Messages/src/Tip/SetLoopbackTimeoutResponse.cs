/*
 * Response to message 3 whose body is empty, inherited from GetLoopbackTimeoutRequestBase, so
 * packing, unpacking and length defer to that base and handle zero bytes. ToGetRequest turns it
 * into a new GetLoopbackTimeoutRequest, which the loopback timeout descriptor uses as its response
 * conversion.
 */
using System;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using System.IO;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    public class SetLoopbackTimeoutResponse
        : GetLoopbackTimeoutRequestBase
        , IMessageResponse
        , ICloneable
        , IEquatable<SetLoopbackTimeoutResponse>
    {
        public SetLoopbackTimeoutResponse()
            : base()
        {}

        /// <summary>
        ///   Gets the Message ID
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get { return (ushort)3; }
        }

        public bool Equals(SetLoopbackTimeoutResponse other)
        {
            if (other == null)
                return false;
            // Base equality is true for any non-null instance, so two non-null responses always
            // compare equal.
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

        public SetLoopbackTimeoutResponse Clone()
        {
            SetLoopbackTimeoutResponse ret = new SetLoopbackTimeoutResponse();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Nothing is copied into the new request because this response holds no fields.
        /// </summary>
        public GetLoopbackTimeoutRequest ToGetRequest()
        {
            GetLoopbackTimeoutRequest ret = new GetLoopbackTimeoutRequest();
            return ret;
        }
    }

}
