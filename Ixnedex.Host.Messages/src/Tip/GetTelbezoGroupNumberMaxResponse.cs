/*
 * Response half of message 0x11A, holding TargetPort and MaxGroups from its base class, which also
 * does all packing, length and equality work. Clone copies both values with a deep copy of the
 * port label, and ToSetRequest turns a read result into a set request that writes the same maximum
 * back.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoGroupNumberMaxResponse : GetTelbezoGroupNumberMaxResponseBase, IMessageResponse, IEquatable<GetTelbezoGroupNumberMaxResponse>
    {
        public GetTelbezoGroupNumberMaxResponse() : base() { }

        #region IMessagePart Members
        /// <summary>
        /// Same ID as the request type.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x11A; }
        }
        #endregion

        public bool Equals(GetTelbezoGroupNumberMaxResponse other)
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

        public GetTelbezoGroupNumberMaxResponse Clone()
        {
            var pkt = new GetTelbezoGroupNumberMaxResponse();

            // The port label is cloned so copies share no mutable label; MaxGroups is assigned
            // directly.
            pkt.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            pkt.MaxGroups = MaxGroups;

            return pkt;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a set request from the values just read, with its own copy of the port label.
        /// </summary>
        public SetTelbezoGroupNumberMaxRequest ToSetRequest()
        {
            var pkt = new SetTelbezoGroupNumberMaxRequest();
            pkt.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            pkt.MaxGroups = MaxGroups;
            return pkt;
        }
    }
}
