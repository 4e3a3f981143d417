/*
 * Reply to message 0x0120, carrying the Purpose and State fields defined in
 * GetOltGpioStateResponseBase. Packing, length and equality all forward to that base. ToSetRequest
 * turns a read reply into a set request with the same values.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltGpioStateResponse : GetOltGpioStateResponseBase, IMessageResponse, ICloneable, IEquatable<GetOltGpioStateResponse>
    {
        public GetOltGpioStateResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x0120; }
        }

        public bool Equals(GetOltGpioStateResponse other)
        {
            if ((object)other == null) return false;

            return base.Equals((GetOltGpioStateResponseBase)other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int len = 0;

            len += base.GetByteLength();

            return len;
        }

        public GetOltGpioStateResponse Clone()
        {
            GetOltGpioStateResponse other = new GetOltGpioStateResponse();

            // Both base fields are copied through their setters onto a fresh instance.
            other.Purpose = this.Purpose;
            other.State = this.State;

            return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies Purpose and State, so sending the result writes back exactly the state that was
        /// read; GetOltGpioStateDescriptor uses it as its response converter.
        /// </summary>
        public SetOltGpioStateRequest ToSetRequest()
        {
            SetOltGpioStateRequest result = new SetOltGpioStateRequest();
            result.Purpose = this.Purpose;
            result.State = this.State;
            return result;
        }
    }
}
