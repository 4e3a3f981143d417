/*
 * Response half of message 0x140, whose base class holds TargetOnu and Mode and does the packing,
 * length and equality work. Clone copies both, with its own MAC address object, and ToSetRequest
 * turns a read result into a set request that writes the same mode back to the same ONU.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoMulticastModeResponse : GetTelbezoMulticastModeResponseBase, IMessageResponse, IEquatable<GetTelbezoMulticastModeResponse>
    {
        public GetTelbezoMulticastModeResponse() : base() { }

        #region IMessagePart Members
        /// <summary>
        /// Same ID as the request, 0x140.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x140; }
        }
        #endregion

        public bool Equals(GetTelbezoMulticastModeResponse other)
        {
            if (other == null)

                return false;

            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();

            return byteLength;
        }

        public GetTelbezoMulticastModeResponse Clone()
        {
            var pkt = new GetTelbezoMulticastModeResponse();

            // The address is cloned so the copy owns its own MacAddress; Mode is an enum and is
            // assigned.
            pkt.TargetOnu = (MacAddress)TargetOnu.Clone();
            pkt.Mode = Mode;

            return pkt;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Lets a fetched mode be sent back, edited or not, to the same ONU.
        /// </summary>
        public SetTelbezoMulticastModeRequest ToSetRequest()
        {
            var pkt = new SetTelbezoMulticastModeRequest();
            pkt.TargetOnu = (MacAddress)TargetOnu.Clone();
            pkt.Mode = Mode;
            return pkt;
        }
    }
}
